/*
 * Plain data classes for restaurant messages and their replies, with only auto-properties and
 * empty constructors and no logic or validation. A RestaurantMessageContainer pairs a
 * MessageTypeEnum value with a public key, a password, a restaurant Guid and a string payload.
 * MessageResponse carries a ResponseCodeEnum, a data string and two key strings. The second
 * namespace holds payload shapes for initialisation, license and ID checks, notifications, a menu
 * card and full restaurant info, many of whose fields are strings rather than nested objects.
 */
using System.Collections.Generic;

namespace SharedWebClasses
{
    /// <summary>
    /// Pairs a string payload with two flags that nothing here sets or reads, so whoever fills the
    /// container must keep the flags consistent with the string.
    /// </summary>
    public class RestaurantMessageContentContainer
    {
        public string JSONObjectData { get; set; }
        public bool IsEncrypted { get; set; }
        public bool IsCompressed { get; set; }

        public RestaurantMessageContentContainer()
        {
        }
    }

    public class RestaurantMessageContainer
    {
        /// <summary>
        /// Unknown is pinned to 0, so an unassigned MessageType reads as Unknown. Later members
        /// count up in declaration order, so SetMenu is 2 and SetCommonRestaurantSettings is 15,
        /// and inserting or reordering members shifts every value after the change.
        /// </summary>
        public enum MessageTypeEnum
        {
            Unknown=0,
            Initialisation,
            SetMenu,
            SetInfo,
            CheckRestaurantID,
            GetInfo,
            SetTables,
            SendNotification,
            AddClientMessage,
            SetNewsMessages,
            SetOpeningHours,
            SetImprint,
            SetTerms,
            SetPrivacyStatement,
            GetPaymentState,
            SetCommonRestaurantSettings
        }

        public MessageTypeEnum MessageType { get; set; }
        public string PublicKey { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Left unset, this is Guid.Empty.
        /// </summary>
        public System.Guid AdminRestaurantID { get; set; }
        public string RestaurantMessageContainerJSON { get; set; }

        public RestaurantMessageContainer()
        {
        }

    }

    public class MessageResponse
    {
        /// <summary>
        /// OK has no explicit value, so it is 0 and a new MessageResponse reports OK until
        /// ResponseCode is assigned.
        /// </summary>
        public enum ResponseCodeEnum
        {
            OK,
            ParametersFailed,
            InvalidPassword,
            Error,
            FunctionNotFound,
            ItemNotFound
        }

        public ResponseCodeEnum ResponseCode { get; set; }
        public string JSONData { get; set; }
        public string ContainerKey { get; set; }
        public string PublicKey { get; set; }

        public MessageResponse()
        {
        }
    }
}

namespace SharedWebRestaurantClasses
{
    public class RestaurantInitialisation
    {
        public string RestaurantGUID { get; set; }

        public RestaurantInitialisation()
        {
        }
    }

    public class RestaurantLicenseCheck
    {
        public string RestaurantID { get; set; }

        public RestaurantLicenseCheck()
        {
        }
    }

    public class RestaurantLicenseCheckResult
    {
        /// <summary>
        /// Undefined is the only member, so Modules always holds its default of 0.
        /// </summary>
        public enum ModulesEnum
        {
            Undefined=0
        }
        public ModulesEnum Modules { get; set; }
        /// <summary>
        /// Nullable here, unlike RestaurantIDCheckResult.ValidUntilUTC, which falls back to
        /// DateTime.MinValue when never set.
        /// </summary>
        public System.DateTime? ValidUntilUTC { get; set; }
        public bool InvalidIDOrPassword { get; set; }
        public bool PasswordSet { get; set; }

        public RestaurantLicenseCheckResult()
        {
        }
    }

    public class RestaurantIDCheckResult
    {
        public System.DateTime ValidUntilUTC { get; set; }
        public bool InvalidID { get; set; }
        public bool PasswordSet { get; set; }
        public string RestaurantID { get; set; }

        public RestaurantIDCheckResult()
        {
        }
    }

    public class RestaurantNotification
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string TargetTag { get; set; }
        /// <summary>
        /// The constructor does not create this dictionary, so Data stays null until a caller
        /// assigns one.
        /// </summary>
        public Dictionary<string, string> Data { get; set; }

        public RestaurantNotification()
        {
        }
    }
    public class RestaurantSetCard
    {
        public string CompressedMenuCard { get; set; }

        public RestaurantSetCard()
        {
        }
    }

    /// <summary>
    /// Most content fields have a matching _CheckSum string, such as Imprint with Imprint_CheckSum.
    /// The pairing exists only by name, since nothing in this class computes or compares the
    /// checksums.
    /// </summary>
    public class RestaurantSetInfo
    {
        public System.Guid RestaurantID { get; set; }
        public string RestaurantDescription { get; set; }
        public string RestaurantName { get; set; }
        public string RestaurantLogoImageAsBase64 { get; set; }
        public string AddressDataJSON { get; set; }
        public string OpeningHoursDataJSON { get; set; }
        public string PaymentmethodsJSON { get; set; }
        public string TablesJSON { get; set; }
        public string Imprint { get; set; }
        public string Terms { get; set; }
        public string PrivacyStatement { get; set; }
        public string DeliverySettingsJSON { get; set; }
        public string NewsMessagesJSON { get; set; }
        public string PaymentProviderDataJSON { get; set; }
        
        public string Restaurant_CheckSum { get; set; }
        public string AddressData_CheckSum { get; set; }
        public string DeliverySettings_CheckSum { get; set; }
        public string Imprint_CheckSum { get; set; }
        public string MenuCard_CheckSum { get; set; }
        public string NewsMessages_CheckSum { get; set; }
        public string OpeningHours_CheckSum { get; set; }
        public string Paymentmethods_CheckSum { get; set; }
        public string PrivacyStatement_CheckSum { get; set; }
        public string RestaurantLogoImage_CheckSum { get; set; }
        public string Terms_CheckSum { get; set; }
        public string Tables_CheckSum { get; set; }

        /// <summary>
        /// Not nullable, so an unset licence date becomes DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime LicenceValidUntil { get; set; }
        /// <summary>
        /// These nullable settings let null mean "not supplied", which is distinct from false or 0.
        /// </summary>
        public bool? OrdersDisabled { get; set; }
        public int? StandardDeliveryTime { get; set; }
        public int? StandardPickupTime { get; set; }
        public string DeliveryCityCodesJSON { get; set; }
        public string DeliveryCityCodesJSON_CheckSum { get; set; }
        public bool? AllowAlwaysPickUpAndDeliveryOrders { get; set; }
        public string CurrencySymbol { get; set; }
        public bool? UserCommitForChangedDeliveryTime { get; set; }

        public RestaurantSetInfo()
        {
        }
    }
}
