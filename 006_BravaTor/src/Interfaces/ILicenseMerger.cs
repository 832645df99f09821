using System.Collections.Generic;
using BravaTor.DTO;

namespace BravaTor.Interfaces
{
    public interface ILicenseMerger
    {
        LicenseMergerResult Merge(IList<License> licenses);
    }
}
