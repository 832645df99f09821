using System;

namespace BravaTor.DTO
{
    public class ActivationCode
    {
        public SerialNumber SerialNumber { get; set; }
        public string ActivationCodeKey { get; set; }
        public long Tools { get; set; }
        public long Topics { get; set; }
        public DateTime ExpireDate { get; set; }
        public string DecryptedActivationCodeKey { get; set; }
        public byte Unused { get; set; }
        public byte SerialNumberChecksum { get; set; }

        public void SetAsNeverExpires()
        {
            ExpireDate = new DateTime(2042, 1, 1);
        }
    }
}
