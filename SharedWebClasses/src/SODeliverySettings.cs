/*
 * Delivery configuration: a fee, a minimum order value and flags for which of delivery, take-away
 * and table orders are offered. SOZIPRange holds an optional pair of int bounds.
 */
namespace SharedWebClasses
{
    public class SOZIPRange
    {
        /// <summary>
        /// Either bound may be null. Nothing here interprets the bounds or checks their order.
        /// </summary>
        public int? RangeFrom { get; set; }
        public int? RangeTo { get; set; }
    }

    public class SODeliverySettings
    {
        #region general

        #region private members

        #endregion private members

        #endregion general

        #region types

        #endregion types

        #region constructor/destructor

        #endregion constructor/destructor

        #region events

        #endregion events

        #region methods

        #endregion methods

        #region properties

        /// <summary>
        /// Liefergebühr
        /// </summary>
        public decimal DeliveryPrice { get; set; }

        /// <summary>
        /// Only stored; no order total is compared with it here.
        /// </summary>
        public decimal MinPriceForDelivery { get; set; }

        public bool DeliveryAvailable { get; set; }

        public bool TakeAwayAvailable { get; set; }
        public bool TableAvailable { get; set; }
        #endregion properties

        #region string/copy operators

        #endregion string/copy operators
    }
}
