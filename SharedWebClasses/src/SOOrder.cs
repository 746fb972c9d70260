/*
 * Represents one order line: an article, a quantity and a free-text comment, plus totals and
 * display texts derived from them. Every setter and every relayed article change raises
 * PropertyChanged for the derived properties that read the changed value. Bound views therefore
 * refresh without those properties storing anything. The Article setter moves the subscription
 * from the old article to the new one.
 */
using System.ComponentModel;
using System.Windows;

namespace SharedWebClasses
{
    public class SOOrder : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unsubscribes from the article's PropertyChanged; it runs on the GC thread, so it raises
        /// no notifications.
        /// </summary>
        ~SOOrder()
        {
            if( m_Article != null) m_Article.PropertyChanged -= M_Article_PropertyChanged;
            m_Article = null;
        }

        public int ID { get; set; }

        private int m_Quantity;
        /// <summary>
        /// The setter raises on every assignment, even with an unchanged value, and accepts any
        /// int.
        /// </summary>
        public int Quantity
        {
            get
            {
                return m_Quantity;
            }
            set
            {
                m_Quantity = value;
                OnPropertyChanged("Quantity");
                OnPropertyChanged( "TotalPrice");
                OnPropertyChanged("TotalPriceString");
            }
        }

        /// <summary>
        /// Returns an empty string without an article, otherwise the name and unit price in the
        /// current culture, e.g. name "Soup" at 4.5 gives "Soup ([CUR] 4.50)".
        /// </summary>
        public string ArticleNameWithSinglePrice
        {
            get
            {
                if( Article == null) return "";
                    else return Article.ArticleName + " ([CUR] " + Article.TotalPrice.ToString("0.00") + ")";
            }
        }

        private SOArticle m_Article;
        public SOArticle Article
        {
            get
            {
                return m_Article;
            }
            set
            {
                // Detaching from the previous article first keeps a replaced article from still
                // raising notifications on this order; either value may be null.
                if( m_Article != null) m_Article.PropertyChanged -= M_Article_PropertyChanged;
                m_Article = value;
                if( m_Article != null) m_Article.PropertyChanged += M_Article_PropertyChanged;
                // All five names are raised because each of these properties reads Article.
                OnPropertyChanged("Article");
                OnPropertyChanged("TotalPrice");
                OnPropertyChanged("TotalPriceString");
                OnPropertyChanged("ArticleNameWithSinglePrice");
                OnPropertyChanged("HintForComment");
            }
        }

        /// <summary>
        /// Forwards the article's changes: a new article price changes this line's totals, a new
        /// name changes only the display texts.
        /// </summary>
        private void M_Article_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if( e.PropertyName == "TotalPrice")
            {
                OnPropertyChanged( "Article");
                OnPropertyChanged("TotalPrice");
                OnPropertyChanged("TotalPriceString");
                OnPropertyChanged("ArticleNameWithSinglePrice");
            } else if( e.PropertyName == "ArticleName")
            {
                OnPropertyChanged("ArticleNameWithSinglePrice");
                OnPropertyChanged("HintForComment");
            }
        }

        public decimal TotalPrice
        {
            get
            {
                // An int times a decimal yields a decimal, e.g. Quantity 3 at 2.50 gives 7.50;
                // with no article the total is 0 whatever the quantity.
                if (Article == null) return 0;
                else return Quantity * Article.TotalPrice;
            }
        }

        public string TotalPriceString
        {
            get
            {
                // Always prefixed, even for a zero total, which gives "[CUR] 0.00".
                return "[CUR] " + TotalPrice.ToString("0.00");
            }
        }

        private string m_Comment;
        public string Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
                OnPropertyChanged("Comment");
                OnPropertyChanged("HintForComment");
            }
        }

        public string HintForComment
        {
            get
            {
                // Empty without an article, otherwise the fixed text followed by the article's
                // name, so it changes when the article or its name changes.
                if (Article == null) return "";
                else return "Bemerkung zu " + Article.ArticleName;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Reads the event field twice, so a handler removed on another thread between the check
        /// and the call can leave it null at the call.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// Copies the delegate to a local first, so the check and the call see the same handler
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
