/*
 * Describes a product group by ID, name and sort index. The ID and name raise PropertyChanged when
 * set. SortIndex is a plain property whose changes bound views do not see.
 */
using System.ComponentModel;

namespace SharedWebClasses
{
    public class SOProductGroup : System.ComponentModel.INotifyPropertyChanged
    {
        private int m_ProductGroupID;
        public int ProductGroupID
        {
            get
            {
                return m_ProductGroupID;
            }
            set
            {
                m_ProductGroupID = value;
                OnPropertyChanged("ProductGroupID");
            }
        }

        private string m_ProductGroupName;
        public string ProductGroupName
        {
            get
            {
                return m_ProductGroupName;
            }
            set
            {
                m_ProductGroupName = value;
                OnPropertyChanged("ProductGroupName");
            }
        }

        /// <summary>
        /// No notification is raised here, so a changed sort order must be applied by whatever
        /// reads it.
        /// </summary>
        public int SortIndex { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// Copies the handler list before checking it, so the check and the call use the same
        /// delegate.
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
