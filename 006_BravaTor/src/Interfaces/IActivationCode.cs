using BravaTor.DTO;

namespace BravaTor.Interfaces
{
    public interface IActivationCode
    {
        string GenerateActivationCode(DTO.ActivationCode context);
        DTO.ActivationCode DecryptActivationCode(DTO.ActivationCode activationCode);
        string RecalculateChecksumAndEncryptActivationCode(DTO.ActivationCode decryptedActivationCode);
    }
}
