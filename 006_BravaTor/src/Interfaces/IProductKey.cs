using BravaTor.DTO;

namespace BravaTor.Interfaces
{
    public interface IProductKey
    {
        string GenerateProductKey(DTO.ProductKey context);
        DTO.ProductKey DecryptProductKey(string productKey);
    }
}
