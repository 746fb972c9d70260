/*
 * Delivery address of an order, made of six string properties that read and write private fields.
 * There is no validation and no change notification, and any value may be null or empty. Street,
 * code, city and floor describe the location. Company and Comment are free text.
 */
using System;

namespace SharedWebClasses
{
    #region DOCU

    /// <summary>
    /// Klasse mit den Bestelldaten, welche an der SmartOrder APP erfasst werden
    /// </summary>

    #endregion DOCU
    public class SODeliveryAddress
    {
        #region general

        #region private members

        private String m_Street;
        private String m_CityCode;
        private String m_City;
        private String m_Floor;
        private string m_Company;
        private string m_Comment;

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

        public String Street { get => m_Street; set => m_Street = value; }
        /// <summary>
        /// Kept as text, so leading zeros and letters in the code stay as entered.
        /// </summary>
        public String CityCode { get => m_CityCode; set => m_CityCode = value; }
        public String City { get => m_City; set => m_City = value; }
        public String Floor { get => m_Floor; set => m_Floor = value; }
        public String Company { get => m_Company; set => m_Company = value; }
        public String Comment { get => m_Comment; set => m_Comment = value; }
        #endregion properties

        #region string/copy operators

        #endregion string/copy operators
    }
}
