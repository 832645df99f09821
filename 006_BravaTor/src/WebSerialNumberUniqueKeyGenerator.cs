using BravaTor.Interfaces;

namespace BravaTor
{
    public class WebSerialNumberUniqueKeyGenerator : ISerialNumberUniqueKeyGenerator
    {
        public string GetUniqueKey()
        {
            return "000011110000";
            
        }
    }
}
