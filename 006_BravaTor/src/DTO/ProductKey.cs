namespace BravaTor.DTO
{
    public class ProductKey
    {
        public byte PartnerCode { get; set; }
        public long Unique { get; set; }
        public long NotUsed { get; set; }
        public string EncryptedKey { get; set; }
        public string DecryptedKey { get; set; }

        public static ProductCodes MapProductTypeToProductCode(Product productType)
        {
            var productCode = ProductCodes.None;
            switch (productType)
            {
                case Product.Qvr5:
                case Product.Qvr40:
                case Product.Qvr100:
                case Product.Qvr250:
                case Product.Qvr500:
                case Product.Qvr1000:
                    productCode = ProductCodes.QVR;
                    break;
                case Product.Collab5:
                case Product.Collab40:
                case Product.Collab100:
                case Product.Collab250:
                case Product.Collab500:
                case Product.Collab1000:
                    productCode = ProductCodes.Collaboration;
                    break;
                case Product.Drabevik:
                    productCode = ProductCodes.DrabeVik;
                    break;
                case Product.Wizteach:
                case Product.Blend:
                    productCode = ProductCodes.Blend;
                    break;
                case Product.Ximbus:
                    productCode = ProductCodes.Ximbus;
                    break;
                case Product.Content:
                    productCode = ProductCodes.PremiumContent;
                    break;
                case Product.PremiumLessons:
                    productCode = ProductCodes.PremiumContent;
                    break;
                case Product.JalmeriaInteract:
                    productCode = ProductCodes.JalmeriaInteract;
                    break;
                case Product.GameZones:
                    productCode = ProductCodes.GameZones;
                    break;
                case Product.JalmeriaStudio:
                    productCode = ProductCodes.JalmeriaStudio;
                    break;
                case Product.JalmeriaMobile:
                    productCode = ProductCodes.JalmeriaMobile;
                    break;
                case Product.JalmeriaConnectPlus:
                    productCode = ProductCodes.JalmeriaConnectPlus;
                    break;
                case Product.JalmeriaConnectPremier:
                    productCode = ProductCodes.JalmeriaConnectPremier;
                    break;
                case Product.JalmeriaConnectPro:
                    productCode = ProductCodes.JalmeriaConnectPro;
                    break;
                case Product.JalmeriaConnectPlusAfterOneYear:
                    productCode = ProductCodes.JalmeriaConnectPlusAfterOneYear;
                    break;
                case Product.JalmeriaConnectEnterprise:
                    productCode = ProductCodes.JalmeriaConnectEnterprise;
                    break;
                case Product.JalmeriaConnectClassroom:
                    productCode = ProductCodes.JalmeriaConnectClassroom;
                    break;
                default:
                    productCode = ProductCodes.None;
                    break;
            }

            return productCode;
        }

        public static bool IsJalmeriaConnectOnlineProductType(Product productType)
        {
            return ((productType & Product.JalmeriaConnectPlus) == Product.JalmeriaConnectPlus ||
                    (productType & Product.JalmeriaConnectPremier) == Product.JalmeriaConnectPremier ||
                    (productType & Product.JalmeriaConnectPro) == Product.JalmeriaConnectPro ||
                    (productType & Product.JalmeriaConnectEnterprise) == Product.JalmeriaConnectEnterprise ||
                    (productType & Product.JalmeriaConnectPlusAfterOneYear) == Product.JalmeriaConnectPlusAfterOneYear ||
                    (productType & Product.Ximbus) == Product.Ximbus);
        }

        public static bool IsLocalApplicationProductType(Product productType)
        {
            return ((productType & Product.Wizteach) == Product.Wizteach ||
                    (productType & Product.JalmeriaStudio) == Product.JalmeriaStudio ||
                    (productType & Product.JalmeriaInteract) == Product.JalmeriaInteract);
        }

        public static bool IsQvrProductType(Product productType)
        {
            return ((productType & Product.Qvr5) == Product.Qvr5 ||
                    (productType & Product.Qvr40) == Product.Qvr40 ||
                    (productType & Product.Qvr100) == Product.Qvr100 ||
                    (productType & Product.Qvr250) == Product.Qvr250 ||
                    (productType & Product.Qvr500) == Product.Qvr500 ||
                    (productType & Product.Qvr1000) == Product.Qvr1000);
        }

        public static bool IsCollabProductType(Product productType)
        {
            return ((productType & Product.Collab5) == Product.Collab5 ||
                    (productType & Product.Collab40) == Product.Collab40 ||
                    (productType & Product.Collab100) == Product.Collab100 ||
                    (productType & Product.Collab250) == Product.Collab250 ||
                    (productType & Product.Collab500) == Product.Collab500 ||
                    (productType & Product.Collab1000) == Product.Collab1000);
        }

        public static bool ProductSupportsApplicationActivationPlatform(Product productType)
        {
            return (IsLocalApplicationProductType(productType) ||
                    (productType & Product.JalmeriaMobile) == Product.JalmeriaMobile ||
                    (productType & Product.Content) == Product.Content ||
                    (productType & Product.PermanentLocalApplicationLicense) == Product.PermanentLocalApplicationLicense ||
                    (productType & Product.JalmeriaInteract) == Product.JalmeriaInteract ||
                    (productType & Product.GameZones) == Product.GameZones ||
                    (productType & Product.Trial) == Product.Trial);
        }

        public static bool ProductSupportsOnlineActivationPlatform(Product productType)
        {
            return (IsJalmeriaConnectOnlineProductType(productType) ||
                    IsQvrProductType(productType) ||
                    IsCollabProductType(productType) ||
                    (productType & Product.Blend) == Product.Blend ||
                    (productType & Product.Drabevik) == Product.Drabevik ||
                    (productType & Product.PremiumLessons) == Product.PremiumLessons ||
                    (productType & Product.Ximbus) == Product.Ximbus);
        }
    }
}
