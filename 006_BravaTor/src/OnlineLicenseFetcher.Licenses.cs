using System;
using System.Collections.Generic;
using RestSharp;
using BravaTor.DTO;
using BravaTor.Interfaces;

namespace BravaTor
{
  /// <summary>
  /// Fetches the stored license codes from the licensing server, at the URL of the online activations.
  /// With no answer from the server it returns null: no license codes.
  /// </summary>
  public partial class OnlineLicenseFetcher
  {
    private readonly IOnlineActivationUrlResolver _onlineActivationUrlResolver = new OnlineActivationUrlResolver();

    public IList<LicenseCodes> GetLicenses()
    {
      var request = new RestRequest("api/activation/getLicenses", Method.POST);
      return Fetch(request);
    }

    public IList<LicenseCodes> GetAccountLicenses(int accountId)
    {
      var request = new RestRequest("api/activation/getAccountLicenses", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(new AccountJson { accountId = accountId });
      return Fetch(request);
    }

    private IList<LicenseCodes> Fetch(RestRequest request)
    {
      var client = new RestClient();
      client.BaseUrl = new Uri(_onlineActivationUrlResolver.Resolve());

      var response = client.Execute<List<LicenseCodes>>(request);
      if (response.ResponseStatus != ResponseStatus.Error && response.Data != null)
      {
        return response.Data;
      }
      return null;
    }

    private class AccountJson
    {
      public int accountId { get; set; }
    }
  }
}
