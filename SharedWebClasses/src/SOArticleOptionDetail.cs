/*
 * One selectable choice within an SOArticleOption. IsSelected and OrderedQuantity keep each other
 * consistent: a quantity of 0 means unselected, and selecting sets quantity 1 only while the
 * Parent option's MaxChoiceCount leaves room. Parent is excluded from JSON and is the link that
 * the selection check reads. The parent option subscribes to PropertyChanged to keep its price and
 * validity current.
 */
using System;
using System.ComponentModel;

namespace SharedWebClasses
{
    public class SOArticleOptionDetail : System.ComponentModel.INotifyPropertyChanged
    {
        #region types

        public enum IDTypeEnum
        {
            Undefined = 0, Article = 1, ArticleVariant = 2
        }

        public enum SelectTypeEnum
        {
            Undefined = 0, Single = 1, Multiple = 2
        }

        #endregion types

        #region general

        #region private members

        /// <summary>
        /// The same count as the option's: IsVisible forces Index 0 to 2 to be visible.
        /// </summary>
        int mAlwaysVisibleCount = 3;

        /// <summary>
        /// Read only for details whose Index is at or above mAlwaysVisibleCount.
        /// </summary>
        bool m_IsVisible;
        int m_OrderedQuantity;


        String m_Description;
        decimal m_Price;
        bool m_IsSelected;
        int m_Index;

        #endregion private members

        #endregion general

        #region constructor/destructor

        /// <summary>
        /// IsSelected needs the parent for the MaxChoiceCount check. With a null Parent, selecting
        /// neither checks a limit nor sets a quantity.
        /// </summary>
        public SOArticleOptionDetail(SOArticleOption parent)
        {
            Parent = parent;
        }

        ~SOArticleOptionDetail()
        {
            Parent = null;
        }

        #endregion constructor/destructor

        #region events

        #endregion events

        #region methods

        #endregion methods

        #region properties

        [Newtonsoft.Json.JsonIgnore()]
        public SOArticleOption Parent { get; set; }

        public int ID {  get; set; }
        public IDTypeEnum IDType { get; set; }


        public SelectTypeEnum SelectType { get; set; }

        public bool IsSelectTypeMultiple { get {
                return SelectType == SelectTypeEnum.Multiple;
            } }

        public bool IsVisible
        {
            get {
                if (Index < mAlwaysVisibleCount)
                    return true;
                return m_IsVisible; }
            set
            {
                m_IsVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// 0 clears IsSelected, and a nonzero value on an unselected detail sets it, which runs the
        /// parent limit check in IsSelected. The OrderedQuantity notification is raised after those
        /// calls.
        /// </summary>
        public int OrderedQuantity
        {
            get { return m_OrderedQuantity; }
            set
            {
                m_OrderedQuantity = value;
                if(m_OrderedQuantity == 0)
                    IsSelected = false;
                else if (IsSelected == false)
                    IsSelected = true;
                OnPropertyChanged("OrderedQuantity");
            }
        }

        /// <summary>
        /// A price of 0 or below shows the description alone; 1.5 gives "Ham  (+ [CUR] 1.50)",
        /// formatted with the current culture's separator.
        /// </summary>
        public String DescriptionWithPrice { get {
                if (Price <= decimal.Zero)
                    return m_Description;
                return m_Description + String.Format("  (+ [CUR] {0:0.00})",Price);
            } }

        public String Description
        {
            get { return m_Description; }
            set
            {
                m_Description = value;
                OnPropertyChanged("Description");
                OnPropertyChanged("DescriptionWithPrice");
            }
        }

        public decimal Price
        {
            get { return m_Price; }
            set
            {
                m_Price = value;
                OnPropertyChanged("Price");
                OnPropertyChanged("DescriptionWithPrice");
            }
        }

        /// <summary>
        /// Deselecting sets the quantity to 0. Selecting sets the quantity to 1 only if the other
        /// selected details leave room under MaxChoiceCount (0 means no limit); otherwise the
        /// selection and the quantity are reverted. The set and reset recurse through OrderedQuantity.
        /// </summary>
        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                // Stored first so that Parent.ChoiceCount below already counts this detail with
                // its current quantity. It also lets the OrderedQuantity setter see the detail as
                // selected and not set it again.
                m_IsSelected = value;
                if(!value && OrderedQuantity != 0)
                    OrderedQuantity = 0;
                if (value == true && Parent != null)
                {
                    // Subtracting this detail's own quantity leaves the other selections. For
                    // example, with MaxChoiceCount 2 and the others totalling 2, 2 < 2 fails and
                    // the selection is reverted; with the others at 1, quantity becomes 1.
                    if (Parent.ChoiceCount - m_OrderedQuantity < Parent.MaxChoiceCount || Parent.MaxChoiceCount == 0)
                        OrderedQuantity = 1;
                    else
                    {
                        // Written to the fields directly so that no setter runs. The IsSelected
                        // notification below still reports false to bindings.
                        m_IsSelected = false;
                        m_OrderedQuantity = 0;
                    }
                }
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Position among the option's details, compared with the always-visible count by IsVisible
        /// and by the option's IsExpanded.
        /// </summary>
        public int Index
        {
            get { return m_Index; }
            set
            {
                m_Index = value;
                OnPropertyChanged("Index");
            }
        }

        #endregion properties

        #region methods

        #endregion methods

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion Implementation of INotifyPropertyChanged

        #region Commands

        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(_PropertyName));
            }
        }

        #endregion Commands




        /// <summary>
        /// Shallow copy; it keeps Parent but none of the source's PropertyChanged subscribers.
        /// </summary>
        public SOArticleOptionDetail Clone()
        {
            var clo = (SOArticleOptionDetail)this.MemberwiseClone();
            clo.PropertyChanged = null;
            return clo;
        }
    }
}
