namespace BravaTor.DTO
{
    public class OnlineActivationContext
    {
        public string ProductKey { get; set; }
        public Product Product { get; set; }
        public string SerialNumber { get; set; }
        public string IpAddress { get; set; }
    }
}
