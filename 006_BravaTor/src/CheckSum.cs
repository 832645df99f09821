using System;
using System.Collections.Generic;
using System.Data;
using BravaTor.Interfaces;

namespace BravaTor
{
    /// <summary>
    /// The checksum is the byte sum, mod 256, of every byte except index 1, where the checksum
    /// itself is stored.
    /// </summary>
    public class CheckSum : ICheckSum
    {
        public byte GenerateChecksum(IList<byte> keyBytes)
        {
            int result = 0;

            for (int i = 0; i < keyBytes.Count; i++)
            {
                if (i != 1)
                {
                    result = RollOver255(result + keyBytes[i]);
                }
            }

            return Convert.ToByte(result);
        }

        /// <summary>
        /// One subtraction is enough: a running sum up to 255 plus a byte up to 255 is at most 510.
        /// </summary>
        public int RollOver255(int pSum)
        {
            if (pSum > 255)
            {
                pSum = pSum - 256;
            }

            return pSum;
        }

        /// <summary>
        /// One addition is enough for the difference of two bytes, which is at least -255.
        /// </summary>
        public int RollBack255(int pSum)
        {
            if (pSum < 0)
            {
                pSum = 256 + pSum;
            }

            return pSum;
        }

        public bool CheckSumIsMatch(IList<byte> keyBytes)
        {
            bool result = false;

            int checkSum = 0;

            for (int i = 0; i < keyBytes.Count; i++)
            {
                if (i != 1)
                {
                    checkSum = RollOver255(checkSum + keyBytes[i]);
                }
            }

            if (Convert.ToByte(checkSum) == keyBytes[1])
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns the stored checksum without checking it; fewer than two bytes is rejected.
        /// </summary>
        public byte GetCheckSum(IList<byte> keyBytes)
        {
            if (keyBytes == null || keyBytes.Count < 2)
            {
                throw new DataException("keyBytes are invalid");
            }

            return keyBytes[1];
        }
    }

}
