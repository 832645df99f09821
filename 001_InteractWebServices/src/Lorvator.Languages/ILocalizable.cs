namespace Lorvator.Languages
{
    /// <summary>
    /// A control that sets its texts from the shared localizer.
    /// </summary>
    public interface ILocalizable
    {
        void Localize();
    }
}
