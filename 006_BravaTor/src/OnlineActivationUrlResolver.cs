using System.Configuration;
using BravaTor.Interfaces;

namespace BravaTor
{
  /// <summary>
  /// Resolves the URL for online activations
  /// </summary>
  public class OnlineActivationUrlResolver : IOnlineActivationUrlResolver
  {
    /// <summary>
    /// Resolves the url for online activations
    /// </summary>
    /// <returns>Url for online activations: the appSetting "BravaTor.OnlineActivationUrl" where it is given</returns>
    public string Resolve()
    {
      // ?? only covers a missing key. An empty appSetting is returned as is and makes new Uri
      // throw in OnlineActivation.
      return ConfigurationManager.AppSettings["BravaTor.OnlineActivationUrl"] ?? "https://test.services.licensing.example/api";
    }
  }
}
