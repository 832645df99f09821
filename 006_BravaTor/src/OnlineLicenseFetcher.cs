using BravaTor.DTO;
using BravaTor.Interfaces;

namespace BravaTor
{
  public partial class OnlineLicenseFetcher : BravaTor.Interfaces.ILicenseFetcher
  {
  }
}
