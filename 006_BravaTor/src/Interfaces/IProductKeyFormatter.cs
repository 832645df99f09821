using System.Collections.Generic;

namespace BravaTor.Interfaces
{
    public interface IProductKeyFormatter
    {
        string ConvertToString(IList<byte> keyBytes);
        IList<byte> ConvertToBytes(string productKey);
        string CleanKey(string productKey);
        string AddSpacesToKey(string productKey);
    }
}
