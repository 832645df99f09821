using System.Collections.Generic;
using BravaTor.DTO;

namespace BravaTor.Interfaces
{
    public interface ILicenseManager
    {
        IList<License> GetValidLicenses();
        Dictionary<Product, License> GetProductLicenses();
        IList<License> GetAllLicenses();
        ValidateResult Validate(ValidateContext context);
    }
}
