namespace GalbeVan.Common
{
    /// <summary>Enums shared across the app.</summary>
    public static partial class CommonEnums
    {
        /// <summary>
        /// Members are numbered from 0 in declared order. Add new ones at the end wherever the
        /// numbers are stored.
        /// </summary>
        public enum DBTypeEnum
        {
            Main,
            Journal,
            Master,
            RateAppReminder,
        }

        public enum SaveFileResultEnum
        {
            OK,
            FormatError,
            Canceled,
        }

        /// <summary>
        /// Values are numbered from 0 by position, so inserting a member shifts later ones.
        /// </summary>
        public enum RestoreCloudBackupResult
        {
            SUCCESSFUL,
            UNSUCCESSFUL,
            INCORRECT_PASSWORD,
        }
    }
}
