using Interact.WebServices.APOWS;

namespace Interact.WebServices
{
    /// <summary>
    /// Plain holder with no checks, so any field may be null.
    /// </summary>
    public class OnlineUserCredentials
    {
        public string OnlineUsername;

        public string OnlinePassword;

        public OnlineAccount OnlineUserInformation;

        public ParticipantType OnlineUserRole;

        public string RegistrationXML;

        public string DistrictID;
    }
}
