namespace BravaTor.Interfaces
{
    public interface ISerialNumberUniqueKeyGenerator
    {
        string GetUniqueKey();
    }
}
