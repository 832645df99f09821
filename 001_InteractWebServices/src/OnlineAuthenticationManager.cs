/*
 * Holds an authentication flag that callers read and set directly; AuthenticateUser always returns
 * false, GetCredentials returns null, and SetCredentials does nothing.
 */
namespace Interact.WebServices
{
    public class OnlineAuthenticationManager
    {
        private bool isAuthenticated;
        public bool IsAuthenticated
        {
            get { return isAuthenticated; }
            set { isAuthenticated = value; }
        }

        public OnlineAuthenticationManager()
        {
        }

        public bool AuthenticateUser()
        {
            return (false);
        }

        public object GetCredentials()
        {
            return (null);
        }

        public void SetCredentials()
        {

        }
    }
}
