namespace Interact.WebServices
{
    /// <summary>
    /// Parameterless callback signatures; none carries arguments or returns a value.
    /// </summary>
    public delegate void GenericLorvatorOnlineAction();

    public delegate void OnlineAuthentication();

    public delegate void PremiumModeValidationUpdated();

    public delegate void ClientIsNetworkEstablished();
}
