namespace BravaTor.DTO
{
    public class OnlineDeactivateResult
    {
        public ActivationStatus Status { get; set; }
        public int Product { get; set; }
    }
}
