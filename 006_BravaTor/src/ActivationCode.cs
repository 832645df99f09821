using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BravaTor.DTO;
using BravaTor.Interfaces;

namespace BravaTor
{
    /// <summary>
    /// Builds, re-encodes and reads 16-byte activation keys laid out as: 0 cipher id, 1 checksum, 2
    /// serial number checksum, 3-6 Tools, 7-11 Topics, 12-14 expiry date serial, 15 random byte.
    /// </summary>
    public class ActivationCode : IActivationCode
    {
        private readonly ICipherResolver _cipherResolver;
        private readonly IProductKeyFormatter _productKeyFormatter;
        private readonly ICheckSum _checkSum;
        private readonly IEncryption _encryption;
        private const int CipherMonth = 35;
        private const int CipherYear = 3001;
        private readonly Random _random;

        public ActivationCode(ICipherResolver cipherResolver, IProductKeyFormatter productKeyFormatter, ICheckSum checkSum, IEncryption encryption)
        {
            _cipherResolver = cipherResolver;
            _productKeyFormatter = productKeyFormatter;
            _checkSum = checkSum;
            _encryption = encryption;
            _random = new Random();
        }

        public string GenerateActivationCode(DTO.ActivationCode context)
        {
            if (context == null || context.SerialNumber == null || String.IsNullOrEmpty(context.SerialNumber.SerialNumberKey.Trim()))
            {
                throw new NullReferenceException("Serial number is missing.");
            }

            List<byte> activationCodeKey = new List<byte>();
            CipherResolverResult cipher = _cipherResolver.GetRandomCipherForActivationKeyGeneration();
            // The cipher id goes in index 0 so the decoding side can pick the same cipher again.
            activationCodeKey.Add(cipher.Cipher);
            // Placeholder only: GenerateChecksum skips index 1, and the real checksum replaces it
            // once every other byte is in place.
            activationCodeKey.Add(0);
            IList<byte> serialNumberKey = _productKeyFormatter.ConvertToBytes(context.SerialNumber.SerialNumberKey);
            // Copies the checksum byte already stored in the serial key rather than computing a
            // new one.
            byte serialNumberCheckSum = _checkSum.GetCheckSum(serialNumberKey);
            activationCodeKey.Add(serialNumberCheckSum);

            // Eight hex digits for the four bytes at positions 3-6.
            string hex = context.Tools.ToString("X8");
            IList<byte> hexBytes = _productKeyFormatter.ConvertToBytes(hex);
            for (int i = 0; i < 4; i++)
            {
                activationCodeKey.Add(hexBytes[i]);    
            }

            // Ten hex digits for the five bytes at positions 7-11.
            string hex2 = context.Topics.ToString("X10");
            IList<byte> hexBytes2 = _productKeyFormatter.ConvertToBytes(hex2);
            for (int i = 0; i < 5; i++)
            {
                activationCodeKey.Add(hexBytes2[i]);
            }

            // The six hex digits are split into three bytes, most significant first, in the order
            // DecryptActivationCode joins them back.
            string hex3 = ConvertToDateSerialHex(context.ExpireDate);
            string hex3_1 = hex3.Substring(0, 2);
            string hex3_2 = hex3.Substring(2, 2);
            string hex3_3 = hex3.Substring(4, 2);
            activationCodeKey.Add(Convert.ToByte(int.Parse(hex3_1, NumberStyles.HexNumber)));
            activationCodeKey.Add(Convert.ToByte(int.Parse(hex3_2, NumberStyles.HexNumber)));
            activationCodeKey.Add(Convert.ToByte(int.Parse(hex3_3, NumberStyles.HexNumber)));


            // The random byte makes keys built from identical inputs differ and changes their
            // checksum.
            activationCodeKey.Add(Convert.ToByte(_random.Next(256)));
            
            // The checksum covers the plain bytes, before encryption, which is what
            // CheckSumIsMatch sees after decoding.
            byte checkSum = _checkSum.GenerateChecksum(activationCodeKey);
            activationCodeKey[1] = checkSum;
            IList<byte> encrypted = _encryption.Encrypt(activationCodeKey, cipher.CipherKey, cipher.CipherType);
            return _productKeyFormatter.ConvertToString(encrypted);
        }

        public string RecalculateChecksumAndEncryptActivationCode(DTO.ActivationCode decryptedActivationCode)
        {
            if (decryptedActivationCode == null || String.IsNullOrEmpty(decryptedActivationCode.DecryptedActivationCodeKey.Trim()))
            {
                throw new NullReferenceException("Decrypted activation code is missing.");
            }
            IList<byte> decryptedActivationCodeKey = _productKeyFormatter.ConvertToBytes(decryptedActivationCode.DecryptedActivationCodeKey);

            // Anything but the 16-byte layout is rejected before indexes 0-15 are touched.
            if (decryptedActivationCodeKey.Count != 16)
            {
                throw new DataException("Decrypted activation key is invalid.");
            }


            // Re-signs edited plain bytes, and the unchanged cipher id in index 0 selects the
            // cipher to encrypt them with.
            byte checkSum = _checkSum.GenerateChecksum(decryptedActivationCodeKey);
            decryptedActivationCodeKey[1] = checkSum;


            byte cipherToUse = decryptedActivationCodeKey[0];
            CipherResolverResult cipher = _cipherResolver.GetCipherForActivationKeyGeneration(cipherToUse);

            IList<byte> encrypted = _encryption.Encrypt(decryptedActivationCodeKey, cipher.CipherKey, cipher.CipherType);
            return _productKeyFormatter.ConvertToString(encrypted);
        }

        public DTO.ActivationCode DecryptActivationCode(DTO.ActivationCode activationCode)
        {
            IList<byte> keyData = _productKeyFormatter.ConvertToBytes(activationCode.ActivationCodeKey);

            if (keyData.Count != 16)
            {
                throw new DataException("Activation key is invalid.");
            }

            // The cipher id is read from the first byte as received, before any unscrambling.
            byte cipher = keyData[0];
            CipherResolverResult cipherResolution = _cipherResolver.GetCipherForActivationKeyGeneration(cipher);

            List<byte> decrypted = new List<byte>();

            for (int i = 0; i < 16; i++)
            {
                decrypted.Add(0);
            }

            for (int i = 0; i < 16; i++)
            {
                // CipherType holds 1-based target positions: received byte i moves to index
                // CipherType[i] - 1.
                decrypted[cipherResolution.CipherType[i] - 1] = keyData[i];
            }

            for (int i = 0; i < 16; i++)
            {
                // Both operands are bytes, so the difference lies in -255..255 and one wrap by
                // RollBack255 yields 0..255.
                decrypted[i] = Convert.ToByte(_checkSum.RollBack255(decrypted[i] - cipherResolution.CipherKey[i]));
            }

            // Set before the checksum test, so the caller's object keeps the decoded bytes even
            // when the exception below is thrown.
            activationCode.DecryptedActivationCodeKey = _productKeyFormatter.ConvertToString(decrypted);

            if (!_checkSum.CheckSumIsMatch(decrypted))
            {
                throw new DataException("Checksum not valid");
            }


            activationCode.SerialNumberChecksum = decrypted[2];

            string toolsHex = string.Format("{0}{1}{2}{3}", decrypted[3].ToString("X2"), decrypted[4].ToString("X2"), decrypted[5].ToString("X2"), decrypted[6].ToString("X2"));
            activationCode.Tools = Int64.Parse(toolsHex, NumberStyles.HexNumber);

            string topicsHex = string.Format("{0}{1}{2}{3}{4}", decrypted[7].ToString("X2"), decrypted[8].ToString("X2"), decrypted[9].ToString("X2"), decrypted[10].ToString("X2"), decrypted[11].ToString("X2"));
            activationCode.Topics = Int64.Parse(topicsHex, NumberStyles.HexNumber);

            activationCode.ExpireDate = ConvertFromDateSerialToDate(decrypted[12], decrypted[13], decrypted[14]);
            activationCode.Unused = decrypted[15];

            return activationCode;
        }

        /// <summary>
        /// Packs year*3001 + month*35 + day. For 15 Mar 2024: 6074024 + 105 + 15 = 6074144 =
        /// "5CAF20". Month and day add at most 12*35+31 = 451, below 3001, and day stays below 35,
        /// so floor division recovers each part. The total fits three bytes only up to 0xFFFFFF.
        /// </summary>
        private static string ConvertToDateSerialHex(DateTime pDate)
        {
            int day = pDate.Day;
            int month = pDate.Month * CipherMonth;
            int year = pDate.Year * CipherYear;
            return (year + month + day).ToString("X6");
        }

        private static DateTime ConvertFromDateSerialToDate(byte pSerial1, byte pSerial2, byte pSerial3)
        {
            string serial1 = pSerial1.ToString("X2");
            string serial2 = pSerial2.ToString("X2");
            string serial3 = pSerial3.ToString("X2");

            Int64 modNumber = Convert.ToInt64(Int32.Parse(serial1 + serial2 + serial3, NumberStyles.HexNumber));

            // Floor divisions undo the packing, year first, then month from the remainder.
            int year = Convert.ToInt32(Math.Floor(Convert.ToDouble(modNumber) / Convert.ToDouble(CipherYear)));
            int month = Convert.ToInt32(Math.Floor((modNumber - Convert.ToInt64(year * CipherYear)) / Convert.ToDouble(CipherMonth)));
            int day = Convert.ToInt32(modNumber - Convert.ToInt64(year * CipherYear) - Convert.ToInt64(month * CipherMonth));
            var monthName = "";
            // A month outside 1-12 leaves the name empty, so the date parse below fails.
            switch (month)
            {
                case 1 :
                    monthName = "Jan";
                    break;
                case 2 :
                    monthName = "Feb";
                    break;
                case 3 :
                    monthName = "Mar";
                    break;
                case 4 :
                    monthName = "Apr";
                    break;
                case 5 :
                    monthName = "May";
                    break;
                case 6 :
                    monthName = "Jun";
                    break;
                case 7 :
                    monthName = "Jul";
                    break;
                case 8 :
                    monthName = "Aug";
                    break;
                case 9 :
                    monthName = "Sep";
                    break;
                case 10 :
                    monthName = "Oct";
                    break;
                case 11 :
                    monthName = "Nov";
                    break;
                case 12 :
                    monthName = "Dec";
                    break;
            }

            return Convert.ToDateTime("" + day.ToString(CultureInfo.InvariantCulture) + " " + monthName + " " + year + "");
        }
    }
}
