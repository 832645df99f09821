namespace BravaTor.DTO
{
    public class ValidateResult
    {
        public bool IsValid { get; set; }
        public ValidateStatus Status { get; set; }
    }
}
