/*
 * Order data for one customer: IDs, order type and state, personal and delivery data, payment
 * method, table and the ordered lines. Each TinyOrder line carries an article ID, quantity, price
 * and TinyOption entries with their TinyOptionDetails. The constructor creates only Orders. Every
 * other reference stays null until set, including each line's Options and each option's Details.
 */
using System;
using System.Collections.Generic;

namespace SharedWebClasses
{
    #region Docu

    /// <summary>
    /// Classe von der die zu postenden Bestelldaten abstammen müssen
    /// Behinhaltet den Bestellcode, die persönlichen Daten und die Liste der Artikel
    /// </summary>
    #endregion Docu
    public class SOCustomerOrder
    {
        /// <summary>
        /// Values are explicit numbers, so renaming a member keeps its number.
        /// </summary>
        public enum OrderTypeEnum
        {
            Unknown = 0,
            Order2Table = 1,
            TakeAway = 2,
            Delivery = 3,
        }

        /// <summary>
        /// Values are implicit: New is 1, Accepted 2 and so on up to UserCanceled at 10, so
        /// inserting a member shifts all the numbers after it.
        /// </summary>
        public enum OrderStateEnum
        {
            Undefined = 0,
            New,
            Accepted,
            Ready,
            InDelivery,
            Delivered,
            Finished,
            Denied,
            WaitForUserCommit,
            UserCommited,
            UserCanceled
        }

        public class TinyOption
        {
            /// <summary>
            /// Same names and numbers as SOArticleOption.OptionIDTypeEnum, so a value carries over
            /// by its number.
            /// </summary>
            public enum OptionIDTypeEnum
            {
                Undefined = 0, Variant = 1, MenuGroup = 2
            }
            public int ID { get; set; }
            public OptionIDTypeEnum OptionIDType { get; set; }
            public List<TinyOptionDetails> Details { get; set; }
        }
        #region general

        #region private members

        #endregion private members

        #endregion general

        #region constructor/destructor

        public SOCustomerOrder()
        {
            Orders = new List<TinyOrder>();
        }

        #endregion constructor/destructor

        #region types

        public class TinyOrder
        {
            public decimal OrderedQuanity { get; set;  }
            public int ArticleID { get; set; }
            public String Comment { get; set; }
            public decimal Price { get; set; }
            public String Name { get; set; }
            public String PDDescription { get; set; }
            public List<TinyOption> Options { get; set; }

            /// <summary>
            /// The line total without options: Price 4.50 and OrderedQuanity 2 give 9.00.
            /// </summary>
            public decimal TotalPrice { get => Price * OrderedQuanity; }
        }

        public class TinyOptionDetails
        {
            public enum IDTypeEnum
            {
                /// <summary>
                /// Same names and numbers as SOArticleOptionDetail.IDTypeEnum.
                /// </summary>
                Undefined = 0, Article = 1, ArticleVariant = 2
            }
            public int ID { get; set; }
            public int Quantity { get; set; }
            public IDTypeEnum IDType { get; set; }
        }

        #endregion types

        #region events

        #endregion events

        #region methods

        #endregion methods

        #region properties
        public string OrderID { get; set; }

        public String SmartOrderCustomerDeviceID { get; set; }

        public OrderTypeEnum OrderType { get; set; }

        public OrderStateEnum OrderState { get; set; }

        #region personal data attributes
        public SOPersonalData PersonalData { get; set; }
        public SODeliveryAddress Address { get; set; }
        #endregion personal data attributes

        public List<TinyOrder> Orders { get; set; }

        /// <summary>
        /// Nothing here checks that the value's Kind is UTC.
        /// </summary>
        public DateTime DeliveryTimeUTC { get; set; }

        /// <summary>
        /// Set by the caller; nothing here sums Orders or adds DeliveryCosts.
        /// </summary>
        public decimal Total { get; set; }

        public decimal DeliveryCosts { get; set; }

        public SOPaymentMethod UsedPaymentMethod { get; set; }

        public SOTable Table { get; set; }
        public bool UserCommitForChangedDeliveryTime { get; set; }
        #endregion properties

    }
}
