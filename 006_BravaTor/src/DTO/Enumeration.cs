using System;

namespace BravaTor.DTO
{
    public enum ActivationStatus
    {
        Success = 1,
        Failure = 2,
        ExceededMax = 3,
        NotValid = 4,
        Expired = 5,
        Deactivated = 6
    }

    [Flags]
    public enum Product : long
    {
        Unknown = 0x0000000000000001,
        Qvr5 = 0x0000000000000002,
        Qvr40 = 0x0000000000000004,
        Qvr100 = 0x0000000000000008,
        Qvr250 = 0x0000000000000010,
        Qvr500 = 0x0000000000000020,
        Qvr1000 = 0x0000000000000040,
        Collab5 = 0x0000000000000080,
        Collab40 = 0x0000000000000100,
        Collab100 = 0x0000000000000200,
        Collab250 = 0x0000000000000400,
        Collab500 = 0x0000000000000800,
        Collab1000 = 0x0000000000001000,
        Content = 0x0000000000002000,
        Drabevik = 0x0000000000004000,
        Wizteach = 0x0000000000008000,
        Blend = 0x0000000000010000,
        PremiumLessons = 0x0000000000020000,
        Ximbus = 0x0000000000040000,
        PermanentLocalApplicationLicense = 0x0000000000080000,
        JalmeriaInteract = 0x0000000000100000,
        GameZones = 0x0000000000200000,
        JalmeriaStudio = 0x0000000000400000,
        JalmeriaMobile = 0x0000000000800000,
        Trial = 0x0000000001000000,

        //JalmeriaConnect Products
        JalmeriaConnectPlus = 0x0000000002000000,
        JalmeriaConnectPremier = 0x0000000004000000,
        JalmeriaConnectPro = 0x0000000008000000,
        JalmeriaConnectEnterprise = 0x0000000010000000,
        JalmeriaConnectClassroom = 0x0000000020000000,
        JalmeriaConnectPlusAfterOneYear = 0x0000000040000000,
    }

    public enum ProductCodes
    {
        None = 0x0,
        QVR = 0xA, //Qvr
        DrabeVik = 0xD,
        ActionPoint360 = 0xE,
        Collaboration = 0x15,
        Blend = 0x16,
        Ximbus = 0x17,

        JalmeriaInteract = 0x18,
        GameZones = 0x19,
        JalmeriaStudio = 0x1A,
        JalmeriaMobile = 0x1B,

        JalmeriaConnectPlus = 0x1C,
        JalmeriaConnectPremier = 0x1D,
        JalmeriaConnectPro = 0x1E,
        JalmeriaConnectEnterprise = 0x1F,
        JalmeriaConnectClassroom = 0x20,
        JalmeriaConnectPlusAfterOneYear = 0x21,

        PremiumContent = 0x64,
    }

    public enum ValidateStatus
    {
        Unknown = 0,
        Valid,
        SerialNumberCheckSumNoMatch,
        ProductKeyNoMatch,
        MissingData
    }
}
