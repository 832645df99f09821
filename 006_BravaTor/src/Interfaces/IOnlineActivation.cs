using BravaTor.DTO;

namespace BravaTor.Interfaces
{
    public interface IOnlineActivation
    {
        OnlineActivationResult Activate(OnlineActivationContext context);
        OnlineActivationResult[] ActivateV2(OnlineActivationContext context);
        OnlineDeactivateResult Deactivate(OnlineActivationContext context);
        OnlineDeactivateResult[] DeactivateV2(OnlineActivationContext context);
        OnlineActivationResult GetActivationStatus(OnlineActivationContext context);
        OnlineActivationResult[] GetActivationStatusV2(OnlineActivationContext context);
        OnlineActivationResult UpgradeWT3License(UpgradeWizTeach3LicenseContext context, ref string newProductKey);
        OnlineActivationResult MigrateNalpeironLicense(MigrateNalpeironLicenseContext context, ref string newProductKey);
        OnlineCreateTrialProductKeyResult CreateTrialProductKey(OnlineCreateTrialProductKeyContext context);
    }

    public interface IOnlineActivationUrlResolver
    {
        string Resolve();
    }
}
