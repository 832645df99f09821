namespace BravaTor.DTO
{
    public class LicenseCodes
    {
        public string ActivationCode { get; set; }
        public string SerialNumber { get; set; }
        public string ProductKeyDetails { get; set; }
    }
}
