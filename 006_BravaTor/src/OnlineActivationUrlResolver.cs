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
    /// <returns>Url for online activations</returns>
    public string Resolve()
    {
      return "https://test.services.licensing.example/api";
    }
  }
}
