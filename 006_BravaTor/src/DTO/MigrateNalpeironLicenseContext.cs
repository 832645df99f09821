namespace BravaTor.DTO
{
    public class MigrateNalpeironLicenseContext
    {
        public ulong Products;
        public string NalpeironLicenseCode;
        public string ComputerID;
        public int ExpireDaysLeft;
        public string LicensedTo;
        public bool IsJalmeriaStudioLite;
        public bool Allow3rdPartyHardware;
    }
}
