/*
 * Observable menu article whose prices and description text are derived from its options. Options
 * added through AddArticleOption are subscribed, so an option's Price and IsOptionSelectionValid
 * changes are passed on as TotalPrice, TotalPriceString, ProductDetailsDescription and
 * IsOptionSelectionValid notifications. The option raises those changes itself when one of its
 * details changes. Any change to the options collection raises the same three derived values.
 * Allergens go to JSON only as the semicolon-separated AllergensIDList, and RefreshAllergensList
 * resolves them against a full allergen list. Clone and RefreshPropertyChangeEvents rebuild the
 * subscriptions that a copy lacks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SharedWebClasses
{
    public class SOArticle : System.ComponentModel.INotifyPropertyChanged
    {
        #region general

        #region private members

        int m_ArticleID;


        String m_ArticleName;

        decimal m_OrderedQuantity;
        int m_ProductGroupID;
        String m_ProductGroupName;
        String m_ProductDescription;
        String m_ProductInformation;
        decimal m_Price;

        #endregion private members

        ObservableCollection<SOArticleOption> m_ArticleOptions;
        #endregion general

        #region types

        #endregion types

        #region constructor/destructor

        public SOArticle()
        {
            ArticleOptions = new ObservableCollection<SOArticleOption>();
            ArticleOptions.CollectionChanged += ArticleOptions_CollectionChanged;
            Allergens = new List<SOAllergen>();
        }

        /// <summary>
        /// When one option's price changes, the article's derived values change too, so bindings on
        /// the article refresh after a detail is picked.
        /// </summary>
        void Option_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Price")
            {
                OnPropertyChanged("TotalPrice");
                OnPropertyChanged("TotalPriceString");
                OnPropertyChanged("ProductDetailsDescription");
            }
            if (e.PropertyName == "IsOptionSelectionValid")
                OnPropertyChanged("IsOptionSelectionValid");
        }

        /// <summary>
        /// Any add, remove or reset of the options changes the option sums, so the totals and the
        /// details text are raised again.
        /// </summary>
        void ArticleOptions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("TotalPrice");
            OnPropertyChanged("TotalPriceString");
            OnPropertyChanged("ProductDetailsDescription");
        }


        #endregion constructor/destructor

        #region events

        #endregion events

        #region methods

        #endregion methods

        #region properties

        public int ArticleID
        {
            get { return m_ArticleID; }
            set
            {
                m_ArticleID = value;
                OnPropertyChanged("ArticleID");
            }
        }

        public String ArticleName
        {
            get { return m_ArticleName; }
            set
            {
                m_ArticleName = value;
                OnPropertyChanged("ArticleName");

            }
        }

        /// <summary>
        /// A decimal, unlike the int quantities of the details; TotalPrice does not multiply by it.
        /// </summary>
        public decimal OrderedQuantity
        {
            get { return m_OrderedQuantity; }
            set
            {
                m_OrderedQuantity = value;
                OnPropertyChanged("OrderedQuantity");
            }
        }

        public int ProductGroupID
        {
            get { return m_ProductGroupID; }
            set
            {
                m_ProductGroupID = value;
                OnPropertyChanged("ProductGroupID");
            }
        }

        public int ProductGroupSortIndex { get; set; }
        
        public String ProductGroupName
        {
            get { return m_ProductGroupName; }
            set
            {
                m_ProductGroupName = value;
                OnPropertyChanged("ProductGroupName");
            }
        }

        public String ProductDescription
        {
            get { return m_ProductDescription; }
            set
            {
                m_ProductDescription = value;
                OnPropertyChanged("ProductDescription");
            }
        }

        public String ProductInformation
        {
            get { return m_ProductInformation; }
            set
            {
                m_ProductInformation = value;
                OnPropertyChanged("ProductInformation");
            }
        }

        /// <summary>
        /// Joins the selected details of every option with ", ", in option then detail order, and
        /// prefixes quantities above 1. For example, Cheese at 2 and Ham at 1 give "2x Cheese,
        /// Ham". With no options the result is "".
        /// </summary>
        public String ProductDetailsDescription
        {
            get
            {
                if (ArticleOptions == null || ArticleOptions.Count == 0)
                    return "";

                var details = new List<String>();
                foreach (var option in ArticleOptions)
                {
                    if (option.Details == null || option.Details.Count == 0)
                        continue;

                    var selectedDetails = option.Details.Where(x => x.IsSelected);
                    foreach (var detail in selectedDetails)
                    {
                        if (detail.OrderedQuantity > 1)
                        {
                            details.Add(detail.OrderedQuantity.ToString() + "x " + detail.Description);
                        }
                        else
                            details.Add(detail.Description);
                    }
                }

                return String.Join(", ", details);
            }
        }

        /// <summary>
        /// Excluded from JSON, so only AllergensIDList is serialized. A deserialized article
        /// therefore holds ID-only SOAllergen entries until RefreshAllergensList runs.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public List<SOAllergen> Allergens { get; set; }

        /// <summary>
        /// The getter joins the IDs with ";": IDs 3 and 7 give "3;7", an empty list gives "" and a
        /// null list gives null. The setter clears the list and rebuilds it, skipping parts that do
        /// not parse, so "3;x;7" yields IDs 3 and 7 without descriptions.
        /// </summary>
        public String AllergensIDList
        {
            get
            {
                if (Allergens == null)
                    return null;

                List<int> ids = new List<int>();
                foreach (var allergen in Allergens)
                {
                    ids.Add(allergen.ID);
                }
                return String.Join(";", ids.ToArray());
            }
            set
            {
                if (Allergens == null)
                    Allergens = new List<SOAllergen>();

                Allergens.Clear();

                if (String.IsNullOrEmpty(value))
                    return;

                var ids = value.Split(';');
                foreach (var curID in ids)
                {
                    int idval;
                    if (Int32.TryParse(curID, out idval))
                    {
                        Allergens.Add(new SOAllergen() { ID = idval });
                    }
                }
            }
        }

        /// <summary>
        /// Raises every value that includes this base price.
        /// </summary>
        public decimal Price
        {
            get { return m_Price; }
            set
            {
                m_Price = value;
                OnPropertyChanged("Price");
                OnPropertyChanged("PriceForPriceList");
                OnPropertyChanged("TotalPrice");
                OnPropertyChanged("TotalPriceString");
            }
        }

        /// <summary>
        /// True when there is at least one allergen or a non-empty product information text.
        /// </summary>
        public Boolean IsArtikelInfoIconVisible { get {
                if ((Allergens == null || Allergens.Count == 0) && String.IsNullOrEmpty(ProductInformation))
                    return false;

                return true;
            } }
        /// <summary>
        /// Without options this is the plain price. With options it is the lowest reachable price,
        /// the base plus each option's minimum, prefixed "ab". For example, Price 5.00 with option
        /// minimums 1.50 and 0 gives "ab [CUR] 6.50". Formatting follows the current culture's
        /// decimal separator.
        /// </summary>
        public string PriceForPriceList { get {
                if (ArticleOptions == null || ArticleOptions.Count == 0)
                    return "[CUR] " + Price.ToString("0.00");
                else
                    return "ab [CUR] " + (Price + MinOptionsPrice).ToString("0.00");   
            } }

        /// <summary>
        /// The base price plus the prices of the currently selected options, with no quantity
        /// applied.
        /// </summary>
        public decimal TotalPrice
        {
            get { return Price + OptionsPrice; }
        }

        public String TotalPriceString { get
            {
                return "[CUR] " + TotalPrice.ToString("0.00");
            } 
        }

        /// <summary>
        /// Sums each option's MinPriceForOption: the cheapest detail for non-checkbox options, and
        /// 0 for checkbox options.
        /// </summary>
        public decimal MinOptionsPrice
        {
            get {
                if (ArticleOptions == null || ArticleOptions.Count == 0) return decimal.Zero;
                decimal price = 0;
                foreach (var curOption in ArticleOptions) { price += curOption.MinPriceForOption; }
                return price;
            }
        }

        /// <summary>
        /// Sums each option's Price, which counts only that option's selected details.
        /// </summary>
        public decimal OptionsPrice
        {
            get
            {
                if (ArticleOptions == null || ArticleOptions.Count == 0) return decimal.Zero;
                decimal price = 0;
                foreach (var curOption in ArticleOptions) { price += curOption.Price; }
                return price;
            }
        }

        bool m_IsVisible = false;

        public bool IsVisible { get =>  m_IsVisible; set {m_IsVisible = value; RaisedOnPropertyChanged("IsVisible"); } }

        /// <summary>
        /// Assigning a new collection raises ArticleOptions only. It subscribes neither
        /// CollectionChanged nor the options' PropertyChanged, so code that replaces the collection
        /// has to attach these the way Clone and RefreshPropertyChangeEvents do.
        /// </summary>
        public ObservableCollection<SOArticleOption> ArticleOptions { 
            get => m_ArticleOptions; set
            { m_ArticleOptions = value; OnPropertyChanged("ArticleOptions"); }
        }


        bool m_SmartOrderNotDirectAvailable = false;
        public bool SmartOrderNotDirectAvailable { get => m_SmartOrderNotDirectAvailable; set {
                m_SmartOrderNotDirectAvailable = value;
                RaisedOnPropertyChanged("SmartOrderNotDirectAvailable");
            } 
        }

        #endregion properties

        #region string/copy operators

        public override string ToString()
        {
            return ArticleName;
        }

        public SOArticle Clone()
        {
            var clo = (SOArticle)this.MemberwiseClone();
            // The MemberwiseClone copy would carry the original PropertyChanged subscribers and
            // share the Allergens list with the source article.
            clo.PropertyChanged = null;
            // The new list still holds the same SOAllergen objects; a null list stays null in the
            // clone.
            if (Allergens != null) clo.Allergens = new List<SOAllergen>(Allergens);
            // A fresh collection detaches the clone from the source's options. Its
            // CollectionChanged handler is attached by hand because the setter attaches none.
            clo.ArticleOptions = null;
            clo.ArticleOptions = new ObservableCollection<SOArticleOption>();
            clo.ArticleOptions.CollectionChanged += clo.ArticleOptions_CollectionChanged;
            if (ArticleOptions != null)
            {
                // Each option is deep-cloned and added through AddArticleOption, so the clone
                // rather than the source listens to its price changes.
                foreach (var curOption in ArticleOptions) { clo.AddArticleOption(curOption.Clone()); }
            }
            return clo;
        }

        #endregion string/copy operators

        #region methods

        /// <summary>
        /// A null option is ignored. Options put directly into ArticleOptions still change the
        /// totals once, but their later price changes are not relayed. Adding the same option twice
        /// lists it twice and relays its changes twice.
        /// </summary>
        public void AddArticleOption(SOArticleOption option)
        {

            if (option == null) return;
            ArticleOptions.Add(option);
            option.PropertyChanged += Option_PropertyChanged;
        }

        /// <summary>
        /// Re-attaches the property change handlers; it has to be called after a clone is serialized and deserialized before
        /// being added to a basket item
        /// </summary>
        public void RefreshPropertyChangeEvents()
        {
            if (ArticleOptions != null)
            {
                foreach (SOArticleOption curOption in ArticleOptions)
                {
                    // Removing before adding keeps a single subscription when this runs on options
                    // that are already attached.
                    curOption.PropertyChanged -= Option_PropertyChanged;
                    curOption.PropertyChanged += Option_PropertyChanged;
                    // Also restores each detail's Parent link and the detail subscriptions inside
                    // the option.
                    curOption.RefreshPropertyChangeEvents();
                }
            }
        }

        #endregion methods

        #region Allergendata

        /// <summary>
        /// Replaces the ID-only entries with the matching objects from the given list, keeping the
        /// ID order; IDs missing from that list are dropped. A null Allergens list yields a null ID
        /// list, so the method returns early.
        /// </summary>
        public void RefreshAllergensList(ObservableCollection<SOAllergen> allergens)
        {
            if (String.IsNullOrEmpty(AllergensIDList))
                return;

            // The IDs are read before Clear because AllergensIDList is derived from Allergens and
            // would be empty afterwards.
            var ids = AllergensIDList.Split(';');
            Allergens.Clear();
            foreach (var curID in ids)
            {
                int idval;
                if (Int32.TryParse(curID, out idval))
                {
                    var allergenTemplate = allergens.FirstOrDefault(x => x.ID == idval);
                    if (allergenTemplate == null)
                        continue;

                    Allergens.Add(allergenTemplate);
                }
            }
        }



        #endregion Allergendata

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion Implementation of INotifyPropertyChanged

        #region Commands

        /// <summary>
        /// Behaves like OnPropertyChanged; handler exceptions propagate from both.
        /// </summary>
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(_PropertyName));
            }
        }

        #endregion Commands
    }
}
