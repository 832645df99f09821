using System.Runtime.CompilerServices;
using Lorvator.Utility;

namespace Interact.WebServices
{
    internal class SettingsProvider : CustomSettingsProvider
    {
        protected override string ProductName
        {
            get
            {
                return _productName;
            }
            set
            {
                _productName = value;
            }
        }

        /// <summary>
        /// Field initializers run before the base constructor, so the name is already set if base
        /// code reads ProductName.
        /// </summary>
        protected string _productName = "WebServices";
    }
}
