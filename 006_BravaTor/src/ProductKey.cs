/*
 * Builds and reads eight-byte product keys. GenerateProductKey packs a cipher index, a checksum, a
 * partner code, four bytes from a unique number and a random filler byte. It encrypts them with a
 * randomly chosen cipher and formats the result as hex text. DecryptProductKey parses the text,
 * reverses the CipherType permutation, subtracts the CipherKey bytes, verifies the checksum and
 * unpacks the same fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BravaTor.DTO;
using BravaTor.Interfaces;

namespace BravaTor
{
  public class ProductKey : IProductKey
  {
    /// <summary>
    /// One generator serves all instances. It is created once in the static constructor and used
    /// only for the filler byte.
    /// </summary>
    private static readonly Random Random;
    private readonly ICipherResolver _cipherResolver;
    private readonly IProductKeyFormatter _productKeyFormatter;
    private readonly ICheckSum _checkSum;
    private readonly IEncryption _encryption;

    public ProductKey(
      ICipherResolver cipherResolver
      , IProductKeyFormatter productKeyFormatter
      , ICheckSum checkSum
      , IEncryption encryption)
    {
      _cipherResolver = cipherResolver;
      _productKeyFormatter = productKeyFormatter;
      _checkSum = checkSum;
      _encryption = encryption;
    }

    static ProductKey()
    {
      Random = new Random();
    }

    /// <summary>
    /// Generates product key.
    /// </summary>
    /// <returns></returns>
    public string GenerateProductKey(DTO.ProductKey context)
    {
      if (context == null)
      {
        throw new NullReferenceException("context");
      }

      CipherResolverResult cipherResolver = _cipherResolver.GetRandomCipherForProductKeyGeneration();
      byte partnerCode = context.PartnerCode;
      long unique = context.Unique;
      byte notUsed = Convert.ToByte(Random.Next(0, 255));
      byte checkSum = 0;

      // Worked example: Unique 439041101 formats as "1A2B3C4D", giving u1 0x1A, u2 0x2B, u3 0x3C
      // and u4 0x4D, most significant first.
      string keyHexString = unique.ToString("X8");

      byte u1 = Convert.ToByte(int.Parse(keyHexString.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));
      byte u2 = Convert.ToByte(int.Parse(keyHexString.Substring(2, 2), System.Globalization.NumberStyles.HexNumber));
      byte u3 = Convert.ToByte(int.Parse(keyHexString.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
      byte u4 = Convert.ToByte(int.Parse(keyHexString.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));

      // Layout: 0 cipher index, 1 checksum, 2 partner code, 3 to 6 unique bytes, 7 filler. The
      // checksum is computed while slot 1 still holds zero and is then written into it.
      List<byte> keyInBytes = new List<byte>() { cipherResolver.Cipher, checkSum, partnerCode, u1, u2, u3, u4, notUsed };

      checkSum = _checkSum.GenerateChecksum(keyInBytes);

      keyInBytes[1] = checkSum;

      IList<byte> encryptedKeyInBytes = _encryption.Encrypt(keyInBytes, cipherResolver.CipherKey, cipherResolver.CipherType);

      return _productKeyFormatter.ConvertToString(encryptedKeyInBytes);
    }
    /// <summary>
    /// Decrypts the product key.
    /// </summary>
    /// <param name="productKey">product key.</param>
    /// <returns></returns>
    public DTO.ProductKey DecryptProductKey(string productKey)
    {
      DTO.ProductKey productKeyDTO = new DTO.ProductKey();
      productKeyDTO.EncryptedKey = productKey;

      IList<byte> encryptedKeyInBytes = _productKeyFormatter.ConvertToBytes(productKey);

      // Text whose cleaned form is a single character converts to no bytes; the DTO then carries
      // only EncryptedKey.
      if (encryptedKeyInBytes.Count > 0)
      {
        // The first byte of the key as entered selects the cipher, before any decryption is done.
        byte cipherKeyIndex = encryptedKeyInBytes[0];
        CipherResolverResult cipherResolver = _cipherResolver.GetCipherForProductKeyGeneration(cipherKeyIndex);

        List<byte> decryptedKeyInBytes = new List<byte>();

        for (int i = 0; i < 8; i++)
        {
          decryptedKeyInBytes.Add(0);
        }

        // Each CipherType entry is a 1-based target position, so encrypted byte i lands at index
        // CipherType[i] - 1. The loops read eight bytes, so the key must have at least that many,
        // and any extra bytes are ignored.
        for (int i = 0; i < 8; i++)
        {
          decryptedKeyInBytes[cipherResolver.CipherType[i] - 1] = encryptedKeyInBytes[i];
        }

        // decrypt
        for (int i = 0; i < 8; i++)
        {
          // The difference can be negative; Convert.ToByte throws OverflowException unless
          // RollBack255 returns a value from 0 to 255.
          decryptedKeyInBytes[i] = Convert.ToByte(_checkSum.RollBack255(decryptedKeyInBytes[i] - cipherResolver.CipherKey[i]));
        }

        productKeyDTO.DecryptedKey = _productKeyFormatter.ConvertToString(decryptedKeyInBytes);

        // DecryptedKey is already set on the DTO, but the throw means a caller never receives it
        // when the checksum fails.
        if (!_checkSum.CheckSumIsMatch(decryptedKeyInBytes))
        {
          throw new InvalidDataException("Checksum does not match");
        }

        productKeyDTO.PartnerCode = decryptedKeyInBytes[2];
        byte u1 = decryptedKeyInBytes[3];
        byte u2 = decryptedKeyInBytes[4];
        byte u3 = decryptedKeyInBytes[5];
        byte u4 = decryptedKeyInBytes[6];
        productKeyDTO.NotUsed = decryptedKeyInBytes[7];

        string keyHexString = u1.ToString("X2") + u2.ToString("X2") + u3.ToString("X2") + u4.ToString("X2");

        // Reverse of the example in GenerateProductKey: bytes 1A 2B 3C 4D rebuild "1A2B3C4D" and
        // give Unique 439041101.
        productKeyDTO.Unique = Convert.ToInt64(Int32.Parse(keyHexString, System.Globalization.NumberStyles.HexNumber));
        		
      }

      return productKeyDTO;
    }
  }
}
