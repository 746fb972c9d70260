/*
 * Observable option group of an article, holding SOArticleOptionDetail choices. Details added
 * through AddDetail, or re-linked by RefreshPropertyChangeEvents, are subscribed. Their
 * IsSelected, Price and OrderedQuantity changes are raised again as this option's Price and
 * IsOptionSelectionValid, which SOArticle passes on to its totals. OptionType governs pricing and
 * validation: Option types are always valid, while CheckBox prices multiply by quantity and have a
 * minimum price of 0. MinChoiceCount and MaxChoiceCount bound the summed quantities of the
 * selected details, with 0 meaning no bound.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SharedWebClasses
{
    public class SOArticleOption : System.ComponentModel.INotifyPropertyChanged
    {
        #region types

        public enum OptionTypeEnum
        {
            Title,
            CheckBox,
            Option
        }
        public enum OptionIDTypeEnum
        {
            Undefined = 0, Variant = 1, MenuGroup = 2
        }

        #endregion types

        #region general

        #region private members

        /// <summary>
        /// Static, so one value applies to all options. Details whose Index is below it stay
        /// visible when the option is collapsed.
        /// </summary>
        static int mAlwaysVisibleCount = 3;

        int m_ID;

        /// <summary>
        /// A new option starts as Title, so ChoiceHint and validation apply until the type is
        /// changed to Option.
        /// </summary>
        OptionTypeEnum m_OptionType = OptionTypeEnum.Title;
        OptionIDTypeEnum m_OptionIDType = OptionIDTypeEnum.Undefined;

        String m_Description;

        SOArticleOptionDetail m_SelectedDetail;
        ObservableCollection<SOArticleOptionDetail> m_Details;

        String m_OptionGroupName;

        bool m_IsExpanded = false;

        #endregion private members

        #endregion general

        #region constructor/destructor

        public SOArticleOption()
        {
            Details = new ObservableCollection<SOArticleOptionDetail>();
        }

        /// <summary>
        /// The finalizer only unhooks detail handlers and drops the list; it runs on the GC
        /// thread, so it raises no collection or property change.
        /// </summary>
        ~SOArticleOption()
        {
            if(Details != null)
            {
                foreach(var curDetail in Details)
                {
                    curDetail.PropertyChanged -= Detail_PropertyChanged;
                }
            }
            m_Details = null;
        }

        /// <summary>
        /// Re-attaches the property change handlers; it has to be called after a clone is serialized and deserialized before
        /// being added to a basket item
        /// </summary>
        public void RefreshPropertyChangeEvents()
        {
            if (Details != null)
            {
                foreach (SOArticleOptionDetail curDetail in Details)
                {
                    // Parent is excluded from JSON, so deserialized details get it back here.
                    // IsSelected needs it for the MaxChoiceCount check.
                    curDetail.Parent = this;
                    // Removing before adding keeps one subscription per detail when this is called
                    // more than once.
                    curDetail.PropertyChanged -= Detail_PropertyChanged;
                    curDetail.PropertyChanged += Detail_PropertyChanged;
                }
            }
        }
        #endregion constructor/destructor

        #region events
        #endregion events

        #region methods

        #endregion methods

        #region properties

        public int ID { get => m_ID; set
            {
                m_ID = value;
                OnPropertyChanged("ID");
            }
        }

        public OptionTypeEnum OptionType
        {
            get { return m_OptionType; }
            set
            {
                m_OptionType = value;
                OnPropertyChanged("OptionType");
            }
        }

        public OptionIDTypeEnum OptionIDType
        {
            get { return m_OptionIDType; }
            set
            {
                m_OptionIDType = value;
                OnPropertyChanged("OptionIDType");
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                m_Description = value;
                OnPropertyChanged("Description");
                OnPropertyChanged("DescriptionWithChoiceHint");
            }
        }

        /// <summary>
        /// Plain properties without change notification; 0 means no lower bound or no upper bound.
        /// </summary>
        public int MinChoiceCount { get; set; }
        public int MaxChoiceCount { get; set; }

        /// <summary>
        /// Sums OrderedQuantity over the selected details; two selected details with 1 and 2 give
        /// 3, and unselected details count nothing.
        /// </summary>
        public int ChoiceCount
        {
            get
            {
                if (Details == null) return 0;
                int count = 0;
                foreach (var curDetail in Details)
                {
                    if (curDetail.IsSelected)
                        count += curDetail.OrderedQuantity;
                }
                return count;
            }
        }

        /// <summary>
        /// Description followed by the hint in brackets, such as "Sauce (max. 2 auswählbar)"; with
        /// no hint it is Description alone.
        /// </summary>
        public String DescriptionWithChoiceHint
        {
            get
            {
                String choiceHint = ChoiceHint;
                if (String.IsNullOrEmpty(choiceHint))
                    return Description;
                return Description + " (" + ChoiceHint + ")" ;
            }
        }

        /// <summary>
        /// There is no hint for Option types or when both bounds are 0. Otherwise each combination
        /// of bounds has its own text; for example, Min 1 and Max 3 give "min. 1 / max. 3
        /// auswählen".
        /// </summary>
        public String ChoiceHint
        {
            get
            {
                if (OptionType == OptionTypeEnum.Option || (MinChoiceCount == 0 && MaxChoiceCount == 0)) return null;
                if(MinChoiceCount != 0 && MaxChoiceCount == 0) return $"mindestens {MinChoiceCount} auswählen";
                if (MinChoiceCount == 0 && MaxChoiceCount != 0) return $"max. {MaxChoiceCount} auswählbar";
                if (MinChoiceCount != 0 && MaxChoiceCount != 0) return $"min. {MinChoiceCount} / max. {MaxChoiceCount} auswählen";
                return null;
            }
        }


        /// <summary>
        /// With only a minimum, the count must reach it; with a maximum, the count must also stay
        /// at or below it. For example, Min 1, Max 2 and three chosen gives false. Min 0, Max 2 and
        /// none chosen gives true.
        /// </summary>
        public bool IsOptionSelectionValid
        {
            get
            {
                if (OptionType == OptionTypeEnum.Option) return true;
                if (MinChoiceCount == 0 && MaxChoiceCount == 0) return true;
                int selectedCount = ChoiceCount;
                if (MaxChoiceCount == 0)
                {
                    if (selectedCount >= MinChoiceCount)
                        return true;
                }
                if (selectedCount >= MinChoiceCount && selectedCount <= MaxChoiceCount)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// CheckBox details add Price times OrderedQuantity, and other types add Price once. For
        /// example, checkbox details at 0.50 with quantity 2 and at 1.00 with quantity 1 give 2.00.
        /// </summary>
        public decimal Price
        {
            get
            {
                if (Details == null || Details.Count == 0) return decimal.Zero;
                decimal price = 0;
                foreach (var curDetail in Details)
                {
                    if (curDetail.IsSelected)
                    {
                        if(OptionType == OptionTypeEnum.CheckBox)
                        {
                            price += curDetail.Price * curDetail.OrderedQuantity;
                        }
                        else
                            price += curDetail.Price;
                    }
                }

                return price;
            }
        }
        /// <summary>
        /// 0 for CheckBox. Otherwise it is the lowest detail price, whether that detail is selected
        /// or not: 1.00, 0.50 and 2.00 give 0.50. Details is non-empty when the loop runs, so
        /// MaxValue is never returned.
        /// </summary>
        public decimal MinPriceForOption
        {
            get
            {
                if (Details == null || Details.Count == 0) return decimal.Zero;
                if (OptionType == OptionTypeEnum.CheckBox) return decimal.Zero;
                decimal min = decimal.MaxValue;
                foreach (var curDetail in Details)
                {
                    if (min > curDetail.Price)
                        min = curDetail.Price;
                }
                return min;
            }
        }

        /// <summary>
        /// AddDetail sets this to the first detail added. Price and validity read IsSelected, not
        /// this property.
        /// </summary>
        public SOArticleOptionDetail SelectedDetail
        {
            get { return m_SelectedDetail; }
            set
            {
                m_SelectedDetail = value;
                OnPropertyChanged("SelectedDetail");
                OnPropertyChanged("Price");
            }
        }

        public ObservableCollection<SOArticleOptionDetail> Details
        {
            get { return m_Details; }
            set
            {
                m_Details = value;
                OnPropertyChanged("Details");
            }
        }

        /// <summary>
        /// Requires a non-null Details. Details from Index mAlwaysVisibleCount onward take the new
        /// value, and earlier ones are forced visible; collapsing with 5 details hides Index 3 and
        /// 4.
        /// </summary>
        public bool IsExpanded { get => m_IsExpanded; set {
                m_IsExpanded = value;
                RaisedOnPropertyChanged("IsExpanded");
                RaisedOnPropertyChanged("ExpandOptionsText");

                if(Details.Count > 0)
                {
                    foreach(var curDetail in Details)
                    {
                        if (curDetail.Index >= mAlwaysVisibleCount)
                            curDetail.IsVisible = value;
                        else
                            curDetail.IsVisible = true;
                    }
                }
            }
        }

        /// <summary>
        /// For example, with 5 details and a count of 3 the text is "▼ Weitere 2 anzeigen". With
        /// 3 or fewer details the text is "".
        /// </summary>
        public String ExpandOptionsText
        {
            get
            {
                if(IsExpanded)
                    return "▲ Weniger anzeigen";            
                if (Details == null || Details.Count <= mAlwaysVisibleCount)
                    return "";
                return $"▼ Weitere {Details.Count - mAlwaysVisibleCount} anzeigen";
            }
        }

        public String OptionGroupName { get => m_OptionGroupName; set
            {
                m_OptionGroupName = value;
                RaisedOnPropertyChanged("OptionGroupName");
            }
        }

        #endregion properties

        #region string/copy operators

        #endregion string/copy operators

        #region methods

        /// <summary>
        /// A null detail is ignored, and the first detail added becomes SelectedDetail. Parent is
        /// not set here; it comes from the detail's constructor or from
        /// RefreshPropertyChangeEvents.
        /// </summary>
        public void AddDetail(SOArticleOptionDetail detail)
        {
            if (detail == null)
                return;
            if (SelectedDetail == null) SelectedDetail = detail;
            Details.Add(detail);
            detail.PropertyChanged += Detail_PropertyChanged;
        }
        /// <summary>
        /// Detail clones get the clone as their Parent, and the clone subscribes to their changes.
        /// The clone starts without the source's subscribers, and its SelectedDetail is its own clone
        /// of the source's.
        /// </summary>
        public SOArticleOption Clone()
        {
            var clo = (SOArticleOption)this.MemberwiseClone();
            clo.PropertyChanged = null;
            clo.Details = null;
            clo.Details = new ObservableCollection<SOArticleOptionDetail>();
            if (Details != null)
            {
                foreach (var curDetail in Details)
                {
                    var detailClone = curDetail.Clone();
                    // Matched by reference, so the clone's SelectedDetail is the copied detail
                    // rather than the source's. The field is written directly, bypassing the
                    // setter's notifications.
                    if (curDetail == SelectedDetail) clo.m_SelectedDetail = detailClone;
                    clo.Details.Add(detailClone);
                }
            }
            // Until this call the detail clones still point at the source option as Parent.
            clo.RefreshPropertyChangeEvents();

            return clo;
        }

        /// <summary>
        /// Each of these changes can alter this option's sum or its choice count.
        /// </summary>
        void Detail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "IsSelected" || e.PropertyName == "Price" || e.PropertyName== "OrderedQuantity")
            {
                OnPropertyChanged("Price");
                OnPropertyChanged("IsOptionSelectionValid");
            }
        }



        #endregion methods

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Exceptions thrown by subscribers are caught and discarded here, while
        /// RaisedOnPropertyChanged lets them propagate.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            try
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            catch
            {

            }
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
    }

}
