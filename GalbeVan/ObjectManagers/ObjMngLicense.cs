namespace GalbeVan.ObjectManagers
{
    /// <summary>The app's licence: the result of the licence check and the features it opens.</summary>
    public class ObjMngLicense
    {
        public enum LicenseEnum
        {
            OK,
            OKStandard,
            OKProfessional,
            DemoOK,
            DemoOKStandard,
            DemoOKProfessional,
            DemoExpiredFail,
            NotSupportedFail,
            NotBoughtFail,
            NextMandatoryCheckFailInApp,
            CancelFail,
        }

        public enum FeatureEnum
        {
            OneDriveBackup,
            AutoBackup,
        }

        public static ObjMngLicense Instance { get; } = new ObjMngLicense();

        /// <summary>Set by the licence check; nothing is licensed before it has run.</summary>
        public LicenseEnum License { get; set; } = LicenseEnum.NotBoughtFail;

        /// <summary>This build is not the enterprise edition.</summary>
        public bool IsEnterpriseVersion => false;

        /// <summary>A feature is open while the licence (bought or demo) is valid.</summary>
        public bool FeatureEnabled(FeatureEnum feature)
        {
            return License <= LicenseEnum.DemoOKProfessional;
        }

        public string GetProductNameString()
        {
            return "GalbeVan";
        }
    }
}
