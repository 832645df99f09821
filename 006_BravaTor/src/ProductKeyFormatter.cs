/*
 * Converts product keys between byte lists and hex text and normalizes user input. ConvertToString
 * and ConvertToBytes undo each other for text whose cleaned form has even length: bytes {0x0A,
 * 0xFF, 0x12} print as "0AFF 12" and read back, after CleanKey, to the same three bytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BravaTor.Interfaces;

namespace BravaTor
{
  public class ProductKeyFormatter : IProductKeyFormatter
  {
    /// <summary>
    /// Adds spaces to the key.
    /// </summary>
    /// <param name="productKey">product key.</param>
    /// <returns></returns>
    public string AddSpacesToKey(string productKey)
    {
      if (productKey.Contains(" "))
      {
        throw new InvalidDataException("productKey contains one or more spaces");
      }

      string modifiedKey = string.Empty;
      byte counter = 0;

      for (int i = 0; i < productKey.Length; i++)
      {
        modifiedKey += productKey[i].ToString();
        counter++;

        // A space goes after every fourth character, and the trailing one is trimmed, so
        // "ABCDEFGHIJ" becomes "ABCD EFGH IJ".
        if (counter > 3)
        {
          counter = 0;
          modifiedKey += " ";
        }
      }

      modifiedKey = modifiedKey.Trim();

      return modifiedKey;
    }

    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <param name="keyBytes">key bytes.</param>
    /// <returns></returns>
    public string ConvertToString(IList<byte> keyBytes)
    {
      string productKey = string.Empty;
      byte counter = 0;

      for (int i = 0; i < keyBytes.Count; i++)
      {
        productKey += keyBytes[i].ToString("X2");
        counter++;

        // A space goes after every second byte, so an eight-byte key prints as four groups of four
        // hex digits.
        if (counter > 1)
        {
          counter = 0;
          productKey += " ";
        }
      }

      productKey = productKey.Trim();

      return productKey;
    }

    /// <summary>
    /// Converts to bytes.
    /// </summary>
    /// <param name="productKey">product key.</param>
    /// <returns></returns>
    public IList<byte> ConvertToBytes(string productKey)
    {
      List<byte> bytes = new List<byte>();
      productKey = CleanKey(productKey);

      // An odd final character is dropped, and any pair that is not hex makes Int32.Parse throw
      // FormatException.
      for (int i = 0; i < productKey.Length / 2; i++)
      {
        string hex = productKey.Substring(i * 2, 2);
        bytes.Add(Convert.ToByte(Int32.Parse(hex, System.Globalization.NumberStyles.HexNumber)));
      }

      return bytes;
    }

    /// <summary>
    /// Cleans the key.
    /// </summary>
    /// <param name="productKey">product key.</param>
    /// <returns></returns>
    /// <exception cref="System.NullReferenceException">productKey is empty or null</exception>
    public string CleanKey(string productKey)
    {
      // Whitespace-only input is rejected with NullReferenceException. Otherwise the key is
      // upper-cased and its hyphens and spaces are removed, so "ab-cd ef" becomes "ABCDEF".
      if (string.IsNullOrEmpty(productKey.Trim()))
      {
        throw new NullReferenceException("productKey is empty or null");
      }

      return productKey.ToUpper().Replace("-", "").Replace(" ", "").Replace("  ", "").Trim();
    }

  }
}
