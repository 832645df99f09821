/*
 * Builds License objects from stored license codes and checks activation data entered by a user.
 * LoadLicenses asks the fetcher for raw code sets, turns each one into a License through
 * ProcessLicenseCode, and hands the list to the merger, which picks one license per product. Each
 * of the three public getters runs that whole load again and returns one view of the result.
 * Validate works on its own: it decrypts an activation key and serial number, compares their
 * checksums and, if a product key was given, compares it with the key carried in the serial
 * number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BravaTor.DTO;
using BravaTor.Interfaces;

namespace BravaTor
{
 public class LicenseManager : ILicenseManager
 {
  private readonly ILicenseFetcher _licenseFetcher;
  private readonly IActivationCode _activationCode;
  private readonly IProductKey _productKey;
  private readonly ILicenseMerger _licenseMerger;
  private readonly ISerialNumber _serialNumber;
  private readonly IProductKeyFormatter _productKeyFormatter;
  /// <summary>
  /// An expiry on this calendar day, at any time of day, marks a license that never expires;
  /// ProcessLicenseCode checks for it.
  /// </summary>
  private readonly DateTime _neverExpiresDate = new DateTime(2042, 1, 1);

  /// <summary>
  /// Holds the three views of one load; the constructor starts them as empty collections, so a
  /// fetcher returning null yields empty results rather than nulls.
  /// </summary>
  private class LicenseFetchResult
  {
   public IList<License> AllLicenses { get; set; }
   public IList<License> ValidLicenses { get; set; }
   public Dictionary<Product, License> ProductLicenses { get; set; }

   public LicenseFetchResult()
   {
    AllLicenses = new List<License>();
    ValidLicenses = new List<License>();
    ProductLicenses = new Dictionary<Product, License>();
   }
  }

  public LicenseManager(ILicenseFetcher licenseFetcher, IActivationCode activationCode, IProductKey productKey, ILicenseMerger licenseMerger, ISerialNumber serialNumber, IProductKeyFormatter productKeyFormatter)
  {
   _licenseFetcher = licenseFetcher;
   _activationCode = activationCode;
   _productKey = productKey;
   _licenseMerger = licenseMerger;
   _serialNumber = serialNumber;
   _productKeyFormatter = productKeyFormatter;
  }

  /// <summary>
  /// Each call fetches, decrypts and merges again, so two getters called in a row may reflect
  /// different fetcher contents.
  /// </summary>
  public IList<License> GetValidLicenses() 
  {
   return LoadLicenses().ValidLicenses;
  }

  public Dictionary<Product, License> GetProductLicenses()
  {
   return LoadLicenses().ProductLicenses;
  }

  public IList<License> GetAllLicenses()
  {
   return LoadLicenses().AllLicenses;
  }

  public ValidateResult Validate(ValidateContext context)
  {
   // Whitespace-only keys count as missing, because the values are trimmed before the empty check.
   if (context == null || string.IsNullOrEmpty(context.ActivationKey.Trim()) ||
       string.IsNullOrEmpty(context.SerialNumber.Trim()))
   {
    return new ValidateResult { IsValid = false, Status = ValidateStatus.MissingData };
   }

   var activationCode = _activationCode.DecryptActivationCode(new DTO.ActivationCode() { ActivationCodeKey = context.ActivationKey });
   var serialNumber = _serialNumber.DecryptSerialNumber(new DTO.SerialNumber() { SerialNumberKey = context.SerialNumber });
   
   // The activation code stores the checksum of the serial number it was issued for, so a key pair
   // from two different licenses fails here.
   if (activationCode.SerialNumberChecksum != serialNumber.CheckSum)
   {
       return new ValidateResult { IsValid = false, Status = ValidateStatus.SerialNumberCheckSumNoMatch };
   }

   // The product key check is optional: a null or blank key skips it and the result can still be
   // Valid.
   if (context.ProductKey != null && !string.IsNullOrEmpty(context.ProductKey.Trim()))
   {
    var context_Key = _productKeyFormatter.CleanKey(context.ProductKey);
    var productKey_key = _productKeyFormatter.CleanKey(serialNumber.ProductKey.EncryptedKey);
    // Both keys go through CleanKey first, and the ordinal comparison ignores case, so keys that
    // differ only in letter case, or in whatever CleanKey strips, still match.
    if (string.Compare(context_Key, productKey_key, StringComparison.OrdinalIgnoreCase) != 0)
    {
     return new ValidateResult { IsValid = false, Status = ValidateStatus.ProductKeyNoMatch };
    }
   }

   return new ValidateResult { IsValid = true, Status = ValidateStatus.Valid };
  }

  private LicenseFetchResult LoadLicenses()
  {
   var result = new LicenseFetchResult();

   IList<LicenseCodes> licenseCodesList = _licenseFetcher.GetLicenses();

   if (licenseCodesList != null)
   {
    var licenses = new List<License>();
    // Licenses keep the fetcher's order, which matters to the merger; one bad entry throws from
    // ProcessLicenseCode and aborts the whole load.
    licenseCodesList.ToList().ForEach(lc => licenses.Add(ProcessLicenseCode(lc)));
    LicenseMergerResult merged = MergeLicenses(licenses);
    result.AllLicenses = licenses;
    result.ValidLicenses = merged.ValidLicenses;
    result.ProductLicenses = merged.ProductLicenses;
   }

   return result;
  }


  private License ProcessLicenseCode(LicenseCodes licenseCodes)
  {
   if(licenseCodes == null || string.IsNullOrEmpty(licenseCodes.ActivationCode.Trim()) || string.IsNullOrEmpty(licenseCodes.SerialNumber.Trim()))
   {
    throw new InvalidDataException("LicenseCode is invalid.");
   }

   var activationCode = _activationCode.DecryptActivationCode(new DTO.ActivationCode() { ActivationCodeKey = licenseCodes.ActivationCode });

   if (activationCode == null) throw new InvalidDataException("Activation code is invalid.");

   var serialNumber = _serialNumber.DecryptSerialNumber(new DTO.SerialNumber() { SerialNumberKey = licenseCodes.SerialNumber });

   if (serialNumber == null) throw new InvalidDataException("Serial number is invalid.");

   // Attaches the decrypted serial number, so callers can reach it through the license's
   // ActivationCode.
   activationCode.SerialNumber = serialNumber;

   var productKey = _productKey.DecryptProductKey(serialNumber.ProductKey.EncryptedKey);

   if(productKey == null) throw new InvalidDataException("Product key is invalid.");

   var license = new License
   {
    ActivationCode = activationCode,
    ProductKey = productKey,
    ExpireDate = activationCode.ExpireDate,
    Products = (Product)activationCode.Topics
   };

   // Only year, month and day are compared; for example 2042-01-01 at 15:30 still counts as never
   // expiring, and ExpireDate becomes null.
   if(license.ExpireDate.HasValue && license.ExpireDate.Value.Month == _neverExpiresDate.Month 
    && license.ExpireDate.Value.Year == _neverExpiresDate.Year 
    && license.ExpireDate.Value.Day == _neverExpiresDate.Day)
   {
    license.NeverExpires = true;
    license.ExpireDate = null;
   }

   // The details XML is optional; without it ProductKeyDetails is left as the License type sets it
   // up.
   if(!string.IsNullOrEmpty(licenseCodes.ProductKeyDetails))
   {
    license.ProductKeyDetails.LoadProductKeyDetailsMapFromXML(licenseCodes.ProductKeyDetails);
   }

   return license;
  }

  private LicenseMergerResult MergeLicenses(IList<License> licenses)
  {
   return _licenseMerger.Merge(licenses);
  }
 }
}
