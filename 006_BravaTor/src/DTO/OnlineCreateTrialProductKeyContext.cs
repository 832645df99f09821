namespace BravaTor.DTO
{
    public class OnlineCreateTrialProductKeyContext
    {
        public string Description { get; set; }
        public Product Products { get; set; }
        public int NumberActivations { get; set; }
        public byte PartnerId { get; set; }
        public int ExpirationDays { get; set; }
        public string UniqueValue { get; set; }

        public OnlineCreateTrialProductKeyContext()
        {
            NumberActivations = 1;
        }
    }
}
