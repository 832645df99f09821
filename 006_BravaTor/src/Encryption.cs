using System;
using System.Collections.Generic;
using BravaTor.Interfaces;

namespace BravaTor
{
    /// <summary>
    /// The inverse of the decryption in ProductKey, SerialNumber and ActivationCode: each byte is shifted up by the
    /// cipher key, then byte i of the result is the shifted byte at position CipherType[i].
    /// </summary>
    public class Encryption : IEncryption
    {
        private readonly ICheckSum _checkSum;

        public Encryption(ICheckSum checkSum)
        {
            _checkSum = checkSum;
        }

        public IList<byte> Encrypt(IList<byte> keyBytes, IList<byte> cipherKey, IList<byte> cipherType)
        {
            List<byte> shifted = new List<byte>();
            for (int i = 0; i < keyBytes.Count; i++)
            {
                shifted.Add(Convert.ToByte(_checkSum.RollOver255(keyBytes[i] + cipherKey[i])));
            }

            List<byte> encrypted = new List<byte>();
            for (int i = 0; i < keyBytes.Count; i++)
            {
                encrypted.Add(shifted[cipherType[i] - 1]);
            }

            return encrypted;
        }
    }
}
