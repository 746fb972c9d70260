using System;

namespace GalbeVan.ViewModels
{
    /// <summary>The accounting page: the pending SumUp payment and the customer-card scan.</summary>
    public class AccountingVM
    {
        /// <summary>A SumUp payment that waits for the SumUp app's answer.</summary>
        public class SumUpPaymentData
        {
            public bool Success { get; set; }
            public string ErrorMessage { get; set; }
            public string SumUpTransactionCode { get; set; }

            /// <summary>Runs when the answer has been filled in.</summary>
            public Action ActionOnPaymentFinished { get; set; }
        }

        public static SumUpPaymentData SumUpTempData { get; set; }

        /// <summary>Shows the customer-card scan overlay once the camera may be used.</summary>
        public static Action ShowCustomercardOverlayAction { get; set; }
    }
}
