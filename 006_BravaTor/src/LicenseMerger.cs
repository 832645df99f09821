/*
 * Picks one license per product flag, letting later licenses in the list override earlier ones,
 * and records which licenses were displaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaTor.DTO;
using BravaTor.Interfaces;

namespace BravaTor
{
 public class LicenseMerger : ILicenseMerger
 {
  private readonly Dictionary<Product, License> _productLicenses;
  private readonly HashSet<License> _replacedLicenses;

  public LicenseMerger()
  {
   _productLicenses = new Dictionary<Product, License>();
   _replacedLicenses = new HashSet<License>();
  }

  public LicenseMergerResult Merge(IList<License> licenses)
  {
   var result = new LicenseMergerResult();

   _productLicenses.Clear();
   _replacedLicenses.Clear();

   foreach (License license in licenses)
   {
    var licenseProducts = (Product) license.ActivationCode.Topics;
    // Every enum member whose bits are all set in Topics matches. For example, if A covers X and Y
    // and a later B covers Y, the result is X→A and Y→B, A is listed as replaced, and
    // ValidLicenses is [A, B].
    foreach (Product product in Enum.GetValues(typeof(Product)).Cast<Product>())
    {
     if ((licenseProducts & product) == product)
     {
      if (!_productLicenses.ContainsKey(product))
      {
       _productLicenses.Add(product, license);
      }
      else
      {
       var existing = _productLicenses[product];
       if (!_replacedLicenses.Contains(existing))
       {
        _replacedLicenses.Add(existing);
       }
       _productLicenses[product] = license;
      }
     }
    }
   }

   // The returned dictionary is the merger's own field, so the next Merge call on the same
   // instance clears and refills it.
   result.ProductLicenses = _productLicenses;
   result.ValidLicenses = new List<License>();
   foreach (License license in _productLicenses.Values)
   {
    if (!result.ValidLicenses.Contains(license))
    {
     result.ValidLicenses.Add(license);
    }
   }
   result.ReplacedLicenses = _replacedLicenses.ToList();

   return result;
  }
 }
}
