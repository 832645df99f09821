namespace BravaTor.DTO
{
    public class OnlineCreateTrialProductKeyResult
    {
        public ActivationStatus Status { get; set; }
        public string EncryptedProductKey { get; set; }
        public string Message { get; set; }
    }
}
