using BravaTor.DTO;

namespace BravaTor.Interfaces
{
    public interface ICipherResolver
    {
        CipherResolverResult GetRandomCipherForProductKeyGeneration();
        CipherResolverResult GetCipherForProductKeyGeneration(byte cypherId);
        CipherResolverResult GetRandomCipherForSerialNumberGeneration();
        CipherResolverResult GetCipherForSerialNumberGeneration(byte cypherId);
        CipherResolverResult GetRandomCipherForActivationKeyGeneration();
        CipherResolverResult GetCipherForActivationKeyGeneration(byte cypherId);
    }
}
