using System;

namespace BravaTor.DTO
{
    public class License
    {
        public ActivationCode ActivationCode { get; set; }
        public ProductKey ProductKey { get; set; }
        public Product Products { get; set; }
        public DateTime? ExpireDate { get; set; }
        public bool NeverExpires { get; set; }
        public ProductKeyDetailsMap ProductKeyDetails { get; set; }

        public License()
        {
            NeverExpires = false;
            ProductKeyDetails = new ProductKeyDetailsMap();
        }

        public bool CanBePermanentForProduct(Product product)
        {
            return ((Products & Product.Wizteach) == product 
                 || (Products & Product.JalmeriaStudio) == product 
                 || (Products & Product.JalmeriaInteract) == product);
        }
    }
}
