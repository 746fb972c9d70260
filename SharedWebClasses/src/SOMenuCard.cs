/*
 * Menu container with product groups, articles and allergens. None of the collections is created
 * here, so each is null until assigned.
 */
using System.Collections.ObjectModel;

namespace SharedWebClasses
{
    public class SOMenuCard
    {
        #region general

        #region private members

        #endregion private members

        #endregion general

        #region constructor/destructor

        #endregion constructor/destructor

        #region events

        #endregion events

        #region methods

        #endregion methods

        #region types

        #endregion types

        #region properties

        public ObservableCollection<SOProductGroup> ProductGroups { get;  set; }

        public ObservableCollection<SOArticle> Menu { get; set;}

        /// <summary>
        /// The full allergen list. Its type matches what SOArticle.RefreshAllergensList takes to
        /// resolve an article's ID-only allergens.
        /// </summary>
        public ObservableCollection<SOAllergen> Allergens { get; set;}

        #endregion properties

        #region string/copy operators

        #endregion string/copy operators


    }

}
