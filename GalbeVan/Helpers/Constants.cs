namespace GalbeVan.Helpers
{
    /// <summary>Request codes of the runtime permission requests; the answer comes back with the same code.</summary>
    public static class Constants
    {
        public const int REQUEST_CODE_BACKUP_EXTSTORAGE_PERMISSION = 5000;
        public const int REQUEST_CODE_EXPORT_WRITE_EXTSTORAGE_PERMISSION = 5001;
        public const int REQUEST_CODE_EXPORT_RECEIPTS_WRITE_EXTSTORAGE_PERMISSION = 5002;
        public const int REQUEST_CODE_EXPORT_LOGS_WRITE_EXTSTORAGE_PERMISSION = 5003;
        public const int REQUEST_CODE_CREATE_QRCODE_SAVE_EXTSTORAGE_PERMISSION = 5004;
        // Permissions_Android.CheckPermissionWithWait requests with this code and waits for this answer.
        public const int REQUEST_PERMISSION_CODE_DELETE_PHOTO = 5005;
        public const int REQUEST_CODE_CREATE_QRCODE_SAVE_EXTSTORAGE_PERMISSION_TABLE_EDIT = 5006;
        public const int REQUEST_CODE_SCAN_CUSTOMERCARD = 5007;
    }
}
