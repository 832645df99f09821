namespace BravaTor.DTO
{
    public class UpgradeWizTeach3LicenseContext
    {
        public string WT3Key;
        public string Email;
    }
}
