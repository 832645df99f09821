namespace BravaTor.DTO
{
    public class ActivationKeyContext
    {
        public string ActivationKey { get; set; }
    }
}
