namespace Interact.WebServices
{
    public class LorvatorOnlineEvents
    {
        public static event GenericLorvatorOnlineAction OnOnlineClassModified;

        /// <summary>
        /// Does nothing when no handler is attached. Static handlers stay referenced until they are
        /// removed.
        /// </summary>
        public static void FireOnOnlineClassModifiedEvent()
        {
            if (OnOnlineClassModified != null)
            {
                OnOnlineClassModified();
            }
        }
    }
}
