using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using BravaTor.DTO;
using BravaTor.Interfaces;

namespace BravaTor
{
    /// <summary>
    /// The cipher tables are not part of this library. They are read from the file named by the appSetting
    /// "BravaTor.CipherTablesFile", one table a line: family (ProductKey, SerialNumber or ActivationKey), cipher id,
    /// CipherType and CipherKey, each in hex. Without that file every cipher id is unknown, and an unknown id throws,
    /// so no key can be decrypted, validated or generated.
    /// </summary>
    public class CipherResolver : ICipherResolver
    {
        private static readonly Random Random = new Random();
        private readonly IProductKeyFormatter _productKeyFormatter;

        public CipherResolver(IProductKeyFormatter productKeyFormatter)
        {
            _productKeyFormatter = productKeyFormatter;
        }

        public CipherResolverResult GetRandomCipherForProductKeyGeneration()
        {
            return GetRandomCipher("ProductKey");
        }

        public CipherResolverResult GetCipherForProductKeyGeneration(byte cypherId)
        {
            return GetCipher("ProductKey", cypherId);
        }

        public CipherResolverResult GetRandomCipherForSerialNumberGeneration()
        {
            return GetRandomCipher("SerialNumber");
        }

        public CipherResolverResult GetCipherForSerialNumberGeneration(byte cypherId)
        {
            return GetCipher("SerialNumber", cypherId);
        }

        public CipherResolverResult GetRandomCipherForActivationKeyGeneration()
        {
            return GetRandomCipher("ActivationKey");
        }

        public CipherResolverResult GetCipherForActivationKeyGeneration(byte cypherId)
        {
            return GetCipher("ActivationKey", cypherId);
        }

        private CipherResolverResult GetRandomCipher(string family)
        {
            IList<CipherResolverResult> ciphers = LoadCiphers(family);
            if (ciphers.Count == 0)
            {
                throw new InvalidDataException("No " + family + " cipher is known");
            }

            return ciphers[Random.Next(ciphers.Count)];
        }

        private CipherResolverResult GetCipher(string family, byte cypherId)
        {
            CipherResolverResult cipher = LoadCiphers(family).FirstOrDefault(c => c.Cipher == cypherId);
            if (cipher == null)
            {
                throw new InvalidDataException(family + " cipher " + cypherId.ToString("X2") + " is unknown");
            }

            return cipher;
        }

        private IList<CipherResolverResult> LoadCiphers(string family)
        {
            var ciphers = new List<CipherResolverResult>();
            string path = ConfigurationManager.AppSettings["BravaTor.CipherTablesFile"];
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return ciphers;
            }

            foreach (string line in File.ReadAllLines(path))
            {
                string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 4 && fields[0] == family)
                {
                    ciphers.Add(new CipherResolverResult
                    {
                        Cipher = _productKeyFormatter.ConvertToBytes(fields[1])[0],
                        CipherType = _productKeyFormatter.ConvertToBytes(fields[2]).ToArray(),
                        CipherKey = _productKeyFormatter.ConvertToBytes(fields[3]).ToArray()
                    });
                }
            }

            return ciphers;
        }
    }
}
