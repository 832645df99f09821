using System;
using System.Linq;
using BravaTor;
using BravaTor.DTO;
using BravaTor.Extensions;
using BravaTor.Interfaces;

namespace Examples
{
    // Part 006: every licensing job through LicenseManagerFactory, against the licensing server that examples/App.config
    // names (BravaTor.OnlineActivationUrl). No cipher tables ship, so each key check is refused. Offers no key generator.
    static class Licensing
    {
        public static int Run(string[] args)
        {
            // The arguments are positional (activation key, serial number, product key). The fixed
            // defaults fill in any that are missing.
            string activationKey = args.Length > 0 ? args[0] : "0123 4567 89AB CDEF 0123 4567 89AB CDEF";
            string serialNumber = args.Length > 1 ? args[1] : "0A1B 2C3D 4E5F 6071 8293 A4B5 C6D7 E8F9";
            string productKey = args.Length > 2 ? args[2] : "0102 0304 0506 0708";

            // Every job below runs through Print, so one refused or failing call is reported and
            // the rest still run.
            ILicenseManager manager = LicenseManagerFactory.GetLicenseManager<OnlineLicenseFetcher, HddSerialNumberUniqueKeyGenerator>();
            Print("GetAllLicenses", () => manager.GetAllLicenses().Count + " licence(s)");
            Print("GetValidLicenses", () => manager.GetValidLicenses().Count + " licence(s)");
            Print("GetProductLicenses", () => manager.GetProductLicenses().Count + " product(s)");
            // HasLicense answers null when there is no license for the product.
            Print("HasLicense(JalmeriaStudio)", () => manager.HasLicense(Product.JalmeriaStudio) == null ? "no" : "yes");
            Print("HasQvrLicense", () => manager.HasQvrLicense() ? "yes" : "no");
            Print("Validate", () => manager.Validate(new ValidateContext { ActivationKey = activationKey, SerialNumber = serialNumber, ProductKey = productKey }).Status.ToString());

            IOnlineActivation online = LicenseManagerFactory.GetOnlineActivationInstance<OnlineActivationUrlResolver>();
            var context = new OnlineActivationContext { ProductKey = productKey, SerialNumber = serialNumber, IpAddress = "127.0.0.1" };
            Print("Activate", () => Describe(online.Activate(context)));
            Print("ActivateV2", () => string.Join("; ", online.ActivateV2(context).Select(Describe)));
            Print("Deactivate", () => online.Deactivate(context).Status.ToString());
            Print("DeactivateV2", () => string.Join("; ", online.DeactivateV2(context).Select(r => r.Status.ToString())));
            Print("GetActivationStatus", () => Describe(online.GetActivationStatus(context)));
            Print("GetActivationStatusV2", () => string.Join("; ", online.GetActivationStatusV2(context).Select(Describe)));
            Print("CreateTrialProductKey", () =>
            {
                OnlineCreateTrialProductKeyResult trial = online.CreateTrialProductKey(new OnlineCreateTrialProductKeyContext { Products = Product.Trial, ExpirationDays = 30 });
                return trial.Status + " " + trial.Message + ", key: " + (trial.EncryptedProductKey ?? "none");
            });
            // Both ref calls share newProductKey. If the migration leaves it unchanged, the second
            // line shows the key the upgrade left.
            string newProductKey = null;
            Print("UpgradeWT3License", () => Describe(online.UpgradeWT3License(new UpgradeWizTeach3LicenseContext { WT3Key = productKey, Email = "user@example.invalid" }, ref newProductKey)) + ", new key: " + (newProductKey ?? "none"));
            Print("MigrateNalpeironLicense", () => Describe(online.MigrateNalpeironLicense(new MigrateNalpeironLicenseContext { Products = (ulong)Product.JalmeriaStudio, NalpeironLicenseCode = productKey }, ref newProductKey)) + ", new key: " + (newProductKey ?? "none"));
            return 0;
        }

        static string Describe(OnlineActivationResult result)
        {
            return result.Status + " " + result.Message + ", activation key: " + (result.ActivationKey ?? "none");
        }

        /// <summary>
        /// Every exception is caught and printed as "refused (type: message)". The example still
        /// exits with 0.
        /// </summary>
        static void Print(string job, Func<string> call)
        {
            string result;
            try
            {
                result = call();
            }
            catch (Exception e)
            {
                result = "refused (" + e.GetType().Name + ": " + e.Message + ")";
            }
            Console.WriteLine(job + ": " + result);
        }
    }
}
