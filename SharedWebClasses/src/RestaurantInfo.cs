/*
 * Data holder for one restaurant's full record. Many content properties are paired with a string
 * of the same stem ending in _CheckSum. The class only carries these checksum strings and neither
 * computes nor compares any of them. The nullable flags and times can be left unset, so readers
 * must handle null for each. MessagesJSON is not initialized here, unlike the list in GeneralInfo,
 * so it stays null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace SharedWebClasses
{
    public class RestaurantInfo
    {
        /// <summary>
        /// ID is an int while RestaurantID is a Guid; the two are separate values and nothing here
        /// links them.
        /// </summary>
        public int ID { get; set; }
        public string RestaurantName { get; set; }
        public string RestaurantDescription { get; set; }
        public string Restaurant_CheckSum { get; set; }
        public string MenuCardJSON { get; set; }
        public string MenuCard_CheckSum { get; set; }
        public Guid RestaurantID { get; set; }
        public string RestaurantLogoImageAsBase64 { get; set; }
        public string RestaurantLogoImage_CheckSum { get; set; }
        public string AddressDataJSON { get; set; }
        public string AddressData_CheckSum { get; set; }
        public string OpeningHoursDataJSON { get; set; }
        public string OpeningHours_CheckSum { get; set; }
        public string PaymentmethodsJSON { get; set; }
        public string Paymentmethods_CheckSum { get; set; }
        public string Imprint { get; set; }
        public string Imprint_CheckSum { get; set; }
        public string Terms { get; set; }
        public string Terms_CheckSum { get; set; }
        public string PrivacyStatement { get; set; }
        public string PrivacyStatement_CheckSum { get; set; }
        public string DeliverySettingsJSON { get; set; }
        public string DeliverySettings_CheckSum { get; set; }
        /// <summary>
        /// PublicKey and BTProviderMerchantID have no checksum partner.
        /// </summary>
        public string PublicKey { get; set; }
        public string TablesJSON { get; set; }
        public string Tables_CheckSum { get; set; }
        public string NewsMessagesJSON { get; set; }
        public string NewsMessages_CheckSum { get; set; }
        public string BTProviderMerchantID { get; set; }
        /// <summary>
        /// Null means the value was not provided, which is distinct from false or 0.
        /// </summary>
        public bool? NoOrderPossible { get; set; }
        public int? StandardDeliveryTime { get; set; }
        public int? StandardPickupTime { get; set; }
        public string DeliveryCityCodesJSON { get; set; }
        public string DeliveryCityCodesJSON_CheckSum { get; set; }
        public string CurrencySymbol { get; set; }
        public bool? AllowAlwaysPickUpAndDeliveryOrders { get; set; }
        public bool? UserCommitForChangedDeliveryTime { get; set; }
        /// <summary>
        /// A list of strings, unlike the other message and news data in this class, which are
        /// single strings.
        /// </summary>
        public List<String> MessagesJSON { get; set; }
    }
}
