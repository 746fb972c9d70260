/*
 * Represents one selectable payment option with its kind, its name and its bindable state. The
 * state covers whether it is available, whether it is checked and an alternative description. Only
 * those three properties raise PropertyChanged.
 */
using System.ComponentModel;
using System.Windows;

namespace SharedWebClasses
{
    public class SOPaymentMethod : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unknown is the first member, so it is the value 0 that a new instance's PaymentType
        /// holds until set.
        /// </summary>
        public enum PaymentTypeEnum
        {
            Unknown,
            Cash,
            BT_Paypal,
            BT_Card,
            BT_GooglePay,
            BT_ApplePay,
            PayPal
        }

        /// <summary>
        /// PaymentType and Name are plain auto-properties, so changing them after binding raises no
        /// notification.
        /// </summary>
        public PaymentTypeEnum PaymentType { get; set; }
        public string Name { get; set; }

        private string mAlternativePaymentTypeDescription;
        public string AlternativePaymentTypeDescription
        {
            get
            {
                return mAlternativePaymentTypeDescription;
            }
            set
            {
                mAlternativePaymentTypeDescription = value;
                OnPropertyChanged("AlternativePaymentTypeDescription");
            }
        }

        private bool mAvailable;
        public bool Available
        {
            get { return mAvailable; }
            set
            {
                mAvailable = value;
                OnPropertyChanged("Available");
            }
        }

        private bool mIsChecked;
        public bool IsChecked
        {
            get { return mIsChecked; }
            // The setter only notifies for this instance; it does not change IsChecked on any
            // other payment method.
            set
            {
                mIsChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// Same result as OnPropertyChanged, but the check and the call use one copy of the handler
        /// list.
        /// </summary>
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(_PropertyName));
            }
        }
    }
}
