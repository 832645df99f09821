using System.Collections.Generic;
using BravaTor.DTO;

namespace BravaTor.Interfaces
{
    public interface ILicenseFetcher
    {
        IList<LicenseCodes> GetLicenses();
        IList<LicenseCodes> GetAccountLicenses(int accountId);
    }
}
