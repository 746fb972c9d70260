namespace GalbeVan.Interfaces
{
    /// <summary>The customer-facing second screen.</summary>
    public interface IMultiscreen
    {
        bool HasSecondScreen();

        /// <summary>
        /// Start and close report their outcome as a bool.
        /// </summary>
        bool StartSecondScreen();

        bool CloseSecondScreen();
    }
}
