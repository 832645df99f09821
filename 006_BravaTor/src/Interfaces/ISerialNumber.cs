using BravaTor.DTO;

namespace BravaTor.Interfaces
{
    public interface ISerialNumber
    {
        DTO.SerialNumber GenerateSerialNumber(string productKey);
        DTO.SerialNumber DecryptSerialNumber(DTO.SerialNumber context);
    }
}
