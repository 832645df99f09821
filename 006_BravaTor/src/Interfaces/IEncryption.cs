using System.Collections.Generic;

namespace BravaTor.Interfaces
{
    public interface IEncryption
    {
        IList<byte> Encrypt(IList<byte> keyBytes, IList<byte> cipherKey, IList<byte> cipherType);
    }
}
