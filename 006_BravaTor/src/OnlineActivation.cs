/*
 * Calls a licensing web service to activate, deactivate, check status, create trial keys, and
 * upgrade or migrate licenses, mapping each JSON reply into the public result types. Every public
 * method asks the injected resolver for the base URL on each call, builds a fresh RestClient,
 * posts a private request class as JSON to a fixed relative path, and deserializes the reply into
 * a private result class. A transport error or an empty reply becomes a Failure status rather than
 * an exception. The V2 methods return one result per product, and the upgrade and migration
 * methods finish by calling Activate with the key the server returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using BravaTor.DTO;
using BravaTor.Interfaces;

namespace BravaTor
{
  /// <summary>
  /// class OnlineActivation to be used for implementing functions to activate, check activation status and deactive license keys.
  /// </summary>
  public class OnlineActivation : IOnlineActivation
  {
    /// <summary>
    /// The only state the class holds. It is consulted at the start of every call, so the URL is
    /// looked up per request rather than fixed at construction.
    /// </summary>
    private readonly IOnlineActivationUrlResolver _onlineActivationUrlResolver;

    /// <summary>
    /// Initializes a new instance of the <see cref="OnlineActivation" /> class.
    /// </summary>
    /// <param name="onlineActivationUrlResolver">The online activation URL resolver.</param>
    public OnlineActivation(IOnlineActivationUrlResolver onlineActivationUrlResolver)
    {
      _onlineActivationUrlResolver = onlineActivationUrlResolver;
    }

    #region ActivateLicense
    /// <summary>
    /// Activate the key
    /// </summary>
    /// <param name="context">OnlineActivationContext</param>
    /// <returns>OnlineActivationResult</returns>
    public OnlineActivationResult Activate(OnlineActivationContext context)
    {

      // The resolved value must be an absolute URL, because new Uri(string) rejects relative
      // strings; the request's relative path is combined with it.
      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      // Activate, Deactivate and GetActivationStatus, and their V2 forms, all post these same
      // three fields; only the path and the reply shape differ.
      ActivateJson ActivateAPIParameters = new ActivateJson
      {
        productKey = context.ProductKey,
        serialNumber = context.SerialNumber,
        ipAddress = context.IpAddress
      };

      var request = new RestRequest("api/activation/activate", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(ActivateAPIParameters);
      // RestSharp reports network failures through ResponseStatus instead of throwing, and Data
      // stays null when the body cannot be read as an ActivationResult.
      var response = client.Execute<ActivationResult>(request);

      OnlineActivationResult result = new OnlineActivationResult();
      // Success here means only that a reply arrived and deserialized. The server's own status,
      // which may itself be a failure, is passed through unchanged together with the key and the
      // license flags.
      if (response.ResponseStatus != ResponseStatus.Error && response.Data != null)
      {
        result.ActivationKey = response.Data.activationKey;
        result.Message = response.Data.message;
        result.Status = response.Data.status;
        result.LicensedTo = response.Data.licensedTo;
        result.IsJalmeriaStudioLite = response.Data.isJalmeriaStudioLite;
        result.Allow3rdPartyHardware = response.Data.allow3rdPartyHardware;
      }
      else
      {
        // ActivationKey and Message keep their defaults here, so only Status carries the outcome.
        result.Status = ActivationStatus.Failure;
      }
      return result;
    }

    /// <summary>
    /// Version 2 of online activate 
    /// </summary>
    /// <param name="context">OnlineActivationContext</param>
    /// <returns>OnlineActivationResult</returns>
    public OnlineActivationResult[] ActivateV2(OnlineActivationContext context)
    {

      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      ActivateJson ActivateAPIParameters = new ActivateJson
      {
        productKey = context.ProductKey,
        serialNumber = context.SerialNumber,
        ipAddress = context.IpAddress
      };

      var request = new RestRequest("api/activation/activateV2", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(ActivateAPIParameters);
      // The V2 endpoint answers with a JSON array of ActivationResult entries, each naming its
      // product.
      var response = client.Execute<List<ActivationResult>>(request);

      List<OnlineActivationResult> resultList = new List<OnlineActivationResult>();
      // An empty array from the server gives an empty result array, not a failure entry; a reply
      // with two entries gives two results in the same order.
      if(response.ResponseStatus != ResponseStatus.Error && response.Data != null)
      {
        foreach(ActivationResult activationResult in response.Data){
          resultList.Add(new OnlineActivationResult()
          {
            ActivationKey = activationResult.activationKey,
            Product = activationResult.product,
            Message = activationResult.message,
            Status = activationResult.status,
            LicensedTo = activationResult.licensedTo,
            IsJalmeriaStudioLite =  activationResult.isJalmeriaStudioLite,
            Allow3rdPartyHardware = activationResult.allow3rdPartyHardware
          });
        }
      }
      else
      {
        // On failure, callers get a one-element array whose Product is left at its default, so
        // array length alone does not separate success from failure.
        resultList.Add(new OnlineActivationResult()
        {
          Status = ActivationStatus.Failure
        });
      }

      return resultList.ToArray();
    }
    #endregion ActivateLicense

    #region Deactivate License
    /// <summary>
    /// Deactivate Product key
    /// </summary>
    /// <param name="context">OnlineActivationContext</param>
    /// <returns>OnlineDeactivateResult</returns>
    public OnlineDeactivateResult Deactivate(OnlineActivationContext context)
    {

      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      ActivateJson DeactivateAPIParameters = new ActivateJson
      {
        productKey = context.ProductKey,
        serialNumber = context.SerialNumber,
        ipAddress =context.IpAddress
      };

      var request = new RestRequest("api/activation/deactivate", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(DeactivateAPIParameters);
      // Only the status field of the reply is used; deactivation returns no key or message to the
      // caller.
      var response = client.Execute<DeactivateResult>(request);

      OnlineDeactivateResult result = new OnlineDeactivateResult();
      if (response.ResponseStatus != ResponseStatus.Error && response.Data != null)
      {
        result.Status = response.Data.status;
      }
      else
      {
        result.Status = ActivationStatus.Failure;
      }
      return result;
    }

    /// <summary>
    /// Version 2 of Deactivate API
    /// </summary>
    /// <param name="context">OnlineActivationContext</param>
    /// <returns>OnlineDeactivateResult</returns>
    public OnlineDeactivateResult[] DeactivateV2(OnlineActivationContext context)
    {

      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      ActivateJson DeactivateAPIParameters = new ActivateJson
      {
        productKey = context.ProductKey,
        serialNumber = context.SerialNumber,
        ipAddress = context.IpAddress
      };

      var request = new RestRequest("api/activation/deactivateV2", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(DeactivateAPIParameters);
      // Each array entry pairs a status with its product, so callers can tell which products were
      // released.
      var response = client.Execute<List<DeactivateResult>>(request);

      List<OnlineDeactivateResult> resultList = new List<OnlineDeactivateResult>();
      if (response.ResponseStatus != ResponseStatus.Error && response.Data != null)
      {
        foreach (DeactivateResult deactivateResult in response.Data)
        {
          resultList.Add(new OnlineDeactivateResult()
          {
            Status = deactivateResult.status,
            Product = deactivateResult.product
          });
        }
      }
      else
      {
        // As in ActivateV2, failure is reported as a single element with Failure status and a
        // default Product.
        resultList.Add(new OnlineDeactivateResult()
        {
          Status = ActivationStatus.Failure
        });
      }
      return resultList.ToArray();
    }
    #endregion Deactivate License

    #region GetActivationStatus
    /// <summary>
    /// Get Activation Status
    /// </summary>
    /// <param name="context">OnlineActivationContext</param>
    /// <returns>OnlineActivationResult</returns>
    public OnlineActivationResult GetActivationStatus(OnlineActivationContext context)
    {

      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      ActivateJson getActivationStatusAPIParameters = new ActivateJson
      {
        productKey = context.ProductKey,
        serialNumber = context.SerialNumber,
        ipAddress = context.IpAddress
      };

      var request = new RestRequest("api/activation/getActivationStatus", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(getActivationStatusAPIParameters);
      // The status call reuses the activation reply shape but copies only message and status from
      // it.
      var response = client.Execute<ActivationResult>(request);

      OnlineActivationResult result = new OnlineActivationResult();
      if (response.ResponseStatus != ResponseStatus.Error && response.Data != null)
      {
        result.Message = response.Data.message;
        result.Status = response.Data.status;
      }
      else
      {
        // Unlike the other single-result methods, the failure case also fills Message with a fixed
        // text.
        result.Message = "Error";
        result.Status = ActivationStatus.Failure;
      }
      return result;
    }

    /// <summary>
    /// Version 2 of GetActivationStatus
    /// </summary>
    /// <param name="context">OnlineActivationContext</param>
    /// <returns>OnlineActivationResult</returns>
    public OnlineActivationResult[] GetActivationStatusV2(OnlineActivationContext context)
    {

      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      ActivateJson getActivationStatusAPIParameters = new ActivateJson
      {
        productKey = context.ProductKey,
        serialNumber = context.SerialNumber,
        ipAddress = context.IpAddress
      };

      var request = new RestRequest("api/activation/getActivationStatusV2", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(getActivationStatusAPIParameters);
      var response = client.Execute<List<ActivationResult>>(request);

      List<OnlineActivationResult> resultList = new List<OnlineActivationResult>();
      if (response.ResponseStatus != ResponseStatus.Error && response.Data != null)
      {
        foreach (ActivationResult activationResult in response.Data)
        {
          // Each entry keeps its product so statuses can be matched to products; key and license
          // flags are not copied in the status call.
          resultList.Add( new OnlineActivationResult()
          {
            Message = activationResult.message,
            Status = activationResult.status,
            Product = activationResult.product
          });
        }
      }
      else
      {
        resultList.Add(new OnlineActivationResult()
        {
          Status = ActivationStatus.Failure
        });
      }
      return resultList.ToArray();
    }
    #endregion GetActivationStatus

    #region CreateTrialProductKey
    /// <summary>
    /// Create trial product key
    /// </summary>
    /// <param name="context">OnlineCreateTrialProductKeyContext</param>
    /// <returns>OnlineCreateTrialProductKeyResult</returns>
    public OnlineCreateTrialProductKeyResult CreateTrialProductKey(OnlineCreateTrialProductKeyContext context)
    {
      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      // Products is sent in its ToString form, while the activation count, partner id and expiry
      // days go as integers.
      CreateTrialProductKeyJson createTrialProductKeyParameters = new CreateTrialProductKeyJson
      {
        description = context.Description,
        products = context.Products.ToString(),
        numberActivations = context.NumberActivations,
        partnerId = context.PartnerId,
        expirationDays = context.ExpirationDays,
        uniqueValue = context.UniqueValue
      };

      var request = new RestRequest("api/activation/createtrialproductkey", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(createTrialProductKeyParameters);
      var response = client.Execute<CreateTrialProductKeyResult>(request);

      OnlineCreateTrialProductKeyResult result = new OnlineCreateTrialProductKeyResult();
      // On success the reply's encryptedProductKey, message and status are copied across; on
      // failure only Status is set.
      if (response.ResponseStatus != ResponseStatus.Error && response.Data != null)
      {
        result.EncryptedProductKey = response.Data.encryptedProductKey;
        result.Message = response.Data.message;
        result.Status = response.Data.status;
      }
      else
      {
        result.Status = ActivationStatus.Failure;
      }

      return result;
    }
    #endregion

    #region UpgradeWizTeach3License
    /// <summary>
    /// Validates a WT3 serial number against an email address. If valid, returns
    /// an encrypted WS3 (WT3 Studio)* product key.
    /// </summary>
    /// <param name="context">UpgradeWizTeach3LicenseContext</param>
    /// <param name="newProductKey">The wt3 studio product key (encrypted)</param>
    public OnlineActivationResult UpgradeWT3License(UpgradeWizTeach3LicenseContext context, ref string newProductKey)
    {
      // Runs two service calls in order. The upgrade call exchanges the email and old key for a
      // new product key, then Activate registers that key with a serial number generated from it.
      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      UpgradeWT3LicenseJson parameters = new UpgradeWT3LicenseJson
      {
        email = context.Email,
        key1 = context.WT3Key
      };

      var request = new RestRequest("api/wizteach/licenseupgrade", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(parameters);
      // This reply's status is a plain int rather than ActivationStatus, so success is judged
      // against the value 1 below and not against the enum.
      var response = client.Execute<WT3LicenseUpgradeResult>(request);

      // Three cases stop here before any activation: no response object, no deserialized data, or
      // status 1. In each of them newProductKey keeps the caller's value.
      if(response == null || response.Data == null || response.Data.status == 1) // 1 indicates error
      {
        return new OnlineActivationResult()
        {
          ActivationKey = null,
          Message = "WT3 upgrade failed",
          Status = ActivationStatus.Failure
        };
      }

      // The serial number is produced from the returned product key by the
      // HddSerialNumberUniqueKeyGenerator instance; a null result or a blank SerialNumberKey ends
      // the upgrade before activation.
      DTO.SerialNumber thisSerialNumber = LicenseManagerFactory.GetSerialNumberInstance<HddSerialNumberUniqueKeyGenerator>()
                                                            .GenerateSerialNumber(response.Data.productKey);
      if (thisSerialNumber == null || string.IsNullOrEmpty(thisSerialNumber.SerialNumberKey.Trim()))
      {
        return new OnlineActivationResult()
        {
          ActivationKey = null,
          Message = "WT3 upgrade failed",
          Status = ActivationStatus.Failure
        };
      }

      // IpAddress is not set, so Activate posts it as null. The outcome of this Activate call
      // becomes the method's result.
      OnlineActivationContext thisActivationContext = new OnlineActivationContext()
      {
        SerialNumber = thisSerialNumber.SerialNumberKey,
        ProductKey = response.Data.productKey
      };
      OnlineActivationResult activationResult = this.Activate(thisActivationContext);

      // The ref argument is written only once the flow reaches Activate, and it is written even
      // when that activation reports Failure, so the caller holds the new key whatever Activate
      // returned.
      newProductKey = response.Data.productKey;
      return activationResult;
    }
    #endregion UpgradeWizTeach3License

    #region MigrateNalpeironLicense
    /// <summary>
    /// Migrates a Nalpeiron license and activates the new product key
    /// </summary>
    /// <param name="context">Nalpeiron license information</param>
    /// <param name="newProductKey">The new product key (encrypted)</param>
    public OnlineActivationResult MigrateNalpeironLicense(MigrateNalpeironLicenseContext context, ref string newProductKey)
    {
      // Same shape as the upgrade flow: a migration call returns a new product key, a serial
      // number is generated from it, and Activate is called with both.
      string endpoint = _onlineActivationUrlResolver.Resolve();

      var client = new RestClient();
      client.BaseUrl = new Uri(endpoint);

      // Products goes as an unsigned 64-bit value here, unlike the string sent for trial keys,
      // alongside the old license code, computer id, days left and license flags.
      MigrateNalpeironLicenseJson parameters = new MigrateNalpeironLicenseJson
      {
        products = context.Products,
        nalpeironLicenseCode = context.NalpeironLicenseCode,
        computerID = context.ComputerID,
        expireDaysLeft = context.ExpireDaysLeft,
        licensedTo = context.LicensedTo,
        isJalmeriaStudioLite = context.IsJalmeriaStudioLite,
        allow3rdPartyHardware = context.Allow3rdPartyHardware
      };

      var request = new RestRequest("api/mimiostudio/licensemigration", Method.POST);
      request.RequestFormat = DataFormat.Json;
      request.AddBody(parameters);
      var response = client.Execute<NalpeironLicenseMigrationResult>(request);

      // Status 1, as in the upgrade reply, is the only server value treated as an error; the
      // failure message is fixed text.
      if (response == null || response.Data == null || response.Data.status == 1)
      {
        return new OnlineActivationResult()
        {
          ActivationKey = null,
          Message = "Nalpeiron license migration failed",
          Status = ActivationStatus.Failure
        };
      }

      // A null serial number or a blank SerialNumberKey fails the migration before any activation
      // request is sent.
      DTO.SerialNumber thisSerialNumber = LicenseManagerFactory.GetSerialNumberInstance<HddSerialNumberUniqueKeyGenerator>()
                                                            .GenerateSerialNumber(response.Data.productKey);
      if (thisSerialNumber == null || string.IsNullOrEmpty(thisSerialNumber.SerialNumberKey.Trim()))
      {
        return new OnlineActivationResult()
        {
          ActivationKey = null,
          Message = "Nalpeiron license migration failed",
          Status = ActivationStatus.Failure
        };
      }

      OnlineActivationContext thisActivationContext = new OnlineActivationContext()
      {
        SerialNumber = thisSerialNumber.SerialNumberKey,
        ProductKey = response.Data.productKey
      };
      OnlineActivationResult activationResult = this.Activate(thisActivationContext);

      // As in the upgrade flow, the new key reaches the caller even when the activation that
      // follows reports Failure.
      newProductKey = response.Data.productKey;
      return activationResult;
    }
    #endregion MigrateNalpeironLicense

    #region Private Classes

    /// <summary>
    /// Request body for the activation, deactivation and status calls. The property names become
    /// the JSON field names, hence the lower case.
    /// </summary>
    private class ActivateJson
    {
      public string productKey { get; set; }
      public string serialNumber { get; set; }
      public string ipAddress { get; set; }
    }

    /// <summary>
    /// Reply shape shared by the activation and status calls in both versions; product is read only
    /// by the V2 methods.
    /// </summary>
    private class ActivationResult
    {
      public string activationKey { get; set; }
      public int product { get; set; }
      public string message { get; set; }
      public ActivationStatus status { get; set; }
      public string licensedTo { get; set; }
      public bool isJalmeriaStudioLite { get; set; }
      public bool allow3rdPartyHardware { get; set; }
    }

    private class DeactivateJson
    {
      public string activationKey { get; set; }
    }

    /// <summary>
    /// One deactivation reply, or one array entry in DeactivateV2; product is read only in V2.
    /// </summary>
    private class DeactivateResult
    {
      public ActivationStatus status { get; set; }
      public int product { get; set; }

    }

    /// <summary>
    /// Body for trial-key creation; products holds the string form of the context's Products value.
    /// </summary>
    private class CreateTrialProductKeyJson
    {
      public string description { get; set; }
      public int expirationDays { get; set; }
      public string products { get; set; }
      public int numberActivations { get; set; }
      public int partnerId { get; set; }
      public string uniqueValue { get; set; }
    }

    private class CreateTrialProductKeyResult
    {
      public string encryptedProductKey { get; set; }
      public string message { get; set; }
      public ActivationStatus status { get; set; }
    }

    private class UpgradeWT3LicenseJson
    {
      public string email { get; set; }
      public string key1 { get; set; }
      public string firstName { get; set; }
      public string lastName { get; set; }
    }

    /// <summary>
    /// Reply of the upgrade call: status is an int where 1 means failure, and productKey is the new
    /// key passed on to Activate.
    /// </summary>
    private class WT3LicenseUpgradeResult
    {
      public int status { get; set; }
      public string productKey { get; set; }
    }

    private class MigrateNalpeironLicenseJson
    {
      public ulong products { get; set; }
      public string nalpeironLicenseCode { get; set; }
      public string computerID { get; set; }
      public int expireDaysLeft { get; set; }
      public string licensedTo { get;  set; }
      public bool isJalmeriaStudioLite { get;  set; }
      public bool allow3rdPartyHardware { get;  set; }
    }

    /// <summary>
    /// Reply of the migration call, read the same way as the upgrade reply: status 1 fails, and
    /// productKey is then activated.
    /// </summary>
    private class NalpeironLicenseMigrationResult
    {
      public int status { get; set; }
      public string productKey { get; set; }
    }

    #endregion Private Classes

  }
}
