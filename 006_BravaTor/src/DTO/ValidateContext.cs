namespace BravaTor.DTO
{
    public class ValidateContext
    {
        public string ActivationKey { get; set; }
        public string SerialNumber { get; set; }
        public string ProductKey { get; set; }
    }
}
