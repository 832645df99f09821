namespace BravaTor.DTO
{
    public class SerialNumber
    {
        public ProductKey ProductKey { get; set; }
        public string SerialNumberKey { get; set; }
        public string DecryptedSerialNumberKey { get; set; }
        public string SerialNumberUniqueKey { get; set; }
        public byte CheckSum { get; set; }
    }
}
