using System;

namespace GalbeVan.Interfaces
{
    /// <summary>Date and time texts in the device's own format.</summary>
    public interface ICommonFunctions
    {
        string GetShortDateString(DateTime dt);

        string GetShortTimeString(DateTime dt);
    }
}
