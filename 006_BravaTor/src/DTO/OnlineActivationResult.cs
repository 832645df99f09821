namespace BravaTor.DTO
{
    public class OnlineActivationResult
    {
        public ActivationStatus Status { get; set; }
        public string ActivationKey { get; set; }
        public int Product { get; set; }
        public string Message { get; set; }
        public string LicensedTo { get; set; }
        public bool IsJalmeriaStudioLite { get; set; }
        public bool Allow3rdPartyHardware { get; set; }
    }
}
