using System;
using System.Collections.Generic;
using BravaTor.Interfaces;
using System.IO;

namespace BravaTor
{
    public class SerialNumber : ISerialNumber
    {
        private readonly ISerialNumberUniqueKeyGenerator _serialNumberUniqueKeyGenerator;
        private readonly IProductKeyFormatter _productKeyFormatter;
        private readonly ICipherResolver _cipherResolver;
        private readonly ICheckSum _checkSum;
        private readonly IEncryption _encryption;
        private readonly IProductKey _productKey;

        public SerialNumber(ISerialNumberUniqueKeyGenerator serialNumberUniqueKeyGenerator, IProductKeyFormatter productKeyFormatter, ICipherResolver cipherResolver, ICheckSum checkSum, IEncryption encryption, IProductKey productKey)
        {
            _serialNumberUniqueKeyGenerator = serialNumberUniqueKeyGenerator;
            _productKeyFormatter = productKeyFormatter;
            _cipherResolver = cipherResolver;
            _checkSum = checkSum;
            _encryption = encryption;
            _productKey = productKey;
        }

        public DTO.SerialNumber GenerateSerialNumber(string productKey)
        {
            if (string.IsNullOrEmpty(productKey.Trim()))
            {
                throw new NullReferenceException("productKey");
            }

            var result = new DTO.SerialNumber { ProductKey = new DTO.ProductKey { EncryptedKey = productKey } };
            var serialNumberUnique = _serialNumberUniqueKeyGenerator.GetUniqueKey();
            serialNumberUnique = _productKeyFormatter.CleanKey(serialNumberUnique);

            productKey = _productKeyFormatter.CleanKey(productKey);

            var productKeyAndSerialNumberKey = string.Format("{0} {1}", productKey, serialNumberUnique);
            var keyBytes = _productKeyFormatter.ConvertToBytes(productKeyAndSerialNumberKey);

            var cipher = _cipherResolver.GetRandomCipherForSerialNumberGeneration();

            keyBytes.Insert(0, cipher.Cipher);
            keyBytes.Insert(1, 0);

            var checksum = _checkSum.GenerateChecksum(keyBytes);
            keyBytes[1] = checksum;

            var encryptedBytes = _encryption.Encrypt(keyBytes, cipher.CipherKey, cipher.CipherType);

            result.SerialNumberKey = _productKeyFormatter.ConvertToString(encryptedBytes);
            result.SerialNumberUniqueKey = serialNumberUnique;

            return result;
            
        }


        public DTO.SerialNumber DecryptSerialNumber(DTO.SerialNumber context)
        {
            var result = new DTO.SerialNumber { SerialNumberKey = context.SerialNumberKey };
            result.SerialNumberKey = _productKeyFormatter.CleanKey(result.SerialNumberKey);

            var keyBytes = _productKeyFormatter.ConvertToBytes(context.SerialNumberKey);
            if (keyBytes.Count != 16)
            {
                throw new NotSupportedException("Serial number is not supported or invalid");
            }

            var cipher = keyBytes[0];
            var cipherResolverResult = _cipherResolver.GetCipherForSerialNumberGeneration(cipher);

            List<byte> decryptedBytes = new List<byte>();
            for (int index = 0; index < 16; index++)
            {
                decryptedBytes.Add(0x00);
            }

            //Arrange
            for (int i = 0; i < 16; i++)
            {
                decryptedBytes[cipherResolverResult.CipherType[i] - 1] = keyBytes[i];
            }

            //Decrypt
            for (int i = 0; i < 16; i++)
            {
                decryptedBytes[i] = Convert.ToByte(_checkSum.RollBack255(decryptedBytes[i] - cipherResolverResult.CipherKey[i]));
            }

            result.DecryptedSerialNumberKey = _productKeyFormatter.ConvertToString(decryptedBytes);

            if(!_checkSum.CheckSumIsMatch(decryptedBytes))
            {
                throw new InvalidDataException("Checksum is invalid");
            }

            var n1 = decryptedBytes[2];
            var n2 = decryptedBytes[3];
            var n3 = decryptedBytes[4];
            var n4 = decryptedBytes[5];
            var n5 = decryptedBytes[6];
            var n6 = decryptedBytes[7];
            var n7 = decryptedBytes[8];
            var n8 = decryptedBytes[9];

            var b1 = decryptedBytes[10];
            var b2 = decryptedBytes[11];
            var b3 = decryptedBytes[12];
            var b4 = decryptedBytes[13];
            var b5 = decryptedBytes[14];
            var b6 = decryptedBytes[15];

            var productKeyString = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", n1.ToString("X2"), n2.ToString("X2"), n3.ToString("X2"), n4.ToString("X2"), n5.ToString("X2"), n6.ToString("X2"), n7.ToString("X2"), n8.ToString("X2"));
            result.SerialNumberUniqueKey = string.Format("{0}{1}{2}{3}{4}{5}", b1.ToString("X2"), b2.ToString("X2"), b3.ToString("X2"), b4.ToString("X2"), b5.ToString("X2"), b6.ToString("X2"));
            result.ProductKey = _productKey.DecryptProductKey(productKeyString);
            result.ProductKey.EncryptedKey = _productKeyFormatter.AddSpacesToKey(result.ProductKey.EncryptedKey);

            var serialNumberKeyBytes = _productKeyFormatter.ConvertToBytes(context.SerialNumberKey);
            result.CheckSum = _checkSum.GetCheckSum(serialNumberKeyBytes);
            
            return result;
        }
    }
}
