using System.Collections.Generic;
using System.Linq;
using BravaTor.Interfaces;
using BravaTor.DTO;

namespace BravaTor.Extensions
{
    public static class LicenseManager
    {
        public static License HasLicense(this ILicenseManager licenseManager, Product product)
        {
            var licenses = licenseManager.GetProductLicenses();
            License license = null;
            licenses.TryGetValue(product, out license);
            return license;
        }

        public static License GetLicenseWithProductKey(this ILicenseManager licenseManager, string productKey)
        {
            var allLicenses = licenseManager.GetAllLicenses().Where(l => l.ProductKey.EncryptedKey == productKey).ToList();
            if (allLicenses.Any())
            {
                return allLicenses.Last();
            }

            return null;
        }

        public static bool HasQvrLicense(this ILicenseManager licenseManager)
        {
            List<License> licenses = licenseManager.GetValidLicenses().ToList().Where(l => (l.Products & Product.Qvr5) == Product.Qvr5 || (l.Products & Product.Qvr40) == Product.Qvr40 || (l.Products & Product.Qvr100) == Product.Qvr100 || (l.Products & Product.Qvr250) == Product.Qvr250 || (l.Products & Product.Qvr500) == Product.Qvr500 || (l.Products & Product.Qvr1000) == Product.Qvr1000 || (l.Products & Product.Blend) == Product.Blend).ToList();

            if (!licenses.Any())
            {
                return false;
            }

            return true;
        }
    }
}
