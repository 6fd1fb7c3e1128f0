/*
 * Adapts the search panel's filtering to plain strings. The panel is told there is one column,
 * DXFilterProperty. The criteria it sends to UpdateFilter are compiled into a predicate over the
 * nested provider class, whose one property has that name. PassesFilter wraps each candidate text
 * in that class and runs the predicate, and FilterChanged tells listeners when the predicate is
 * replaced.
 */
using DevExpress.Data.Filtering;
using DevExpress.Garsator.Editors;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Accordion.Data {
    class AccordionFilterProvider : ISearchPanelColumnProvider {
        /// <summary>
        /// The only column reported to the search panel; it must match the property name on
        /// AccordionFilterPropertyProvider so the compiled criteria can resolve it.
        /// </summary>
        static readonly string[] filterColumns = new[] { FilterPropertyName };
        private const string FilterPropertyName = "DXFilterProperty";
        string searchText;
        Func<object, bool> filterPredicate;

        Func<object, bool> FilterPredicate {
            get { return filterPredicate; }
            // FilterChanged is raised only when the new delegate differs from the stored one, so
            // replacing a null filter with null raises nothing.
            set {
                if(filterPredicate != value) {
                    filterPredicate = value;
                    OnFilterPredicateChanged();
                }
            }
        }

        public event EventHandler<EventArgs> FilterChanged;

        public bool HasFilter {
            get { return FilterPredicate != null; }
        }

        public string SearchText {
            get { return searchText; }
        }

        public bool PassesFilter(string searchText) {
            // With no filter every text passes; otherwise the text is exposed as DXFilterProperty
            // and evaluated by the compiled criteria.
            AccordionFilterPropertyProvider propertyProvider = new AccordionFilterPropertyProvider(searchText);
            return FilterPredicate == null || FilterPredicate(propertyProvider);
        }

        Func<object, bool> GetFilterPredicate(CriteriaOperator filterCriteria) {
            // A null criteria means the search was cleared and yields no predicate, which makes
            // HasFilter false.
            if(ReferenceEquals(filterCriteria, null))
                return null;
            return CriteriaCompiler.ToUntypedPredicate(filterCriteria, CriteriaCompilerDescriptor.Get<AccordionFilterPropertyProvider>());
        }

        void OnFilterPredicateChanged() {
            if(FilterChanged != null)
                FilterChanged(this, new EventArgs());
        }

        #region ISearchPanelColumnProvider
        IEnumerable<string> ISearchPanelColumnProvider.Columns {
            get { return filterColumns; }
        }

        /// <summary>
        /// Custom columns are not supported; both accessors throw NotSupportedException.
        /// </summary>
        ObservableCollection<string> ISearchPanelColumnProviderBase.CustomColumns {
            get {
                throw new NotSupportedException();
            }
            set {
                throw new NotSupportedException();
            }
        }

        string ISearchPanelColumnProviderBase.GetSearchText() {
            return searchText;
        }

        void ISearchPanelColumnProviderBase.UpdateColumns(FilterByColumnsMode mode) {
        }

        bool ISearchPanelColumnProviderBase.UpdateFilter(string searchText, FilterCondition filterCondition, CriteriaOperator filterCriteria) {
            // The search text is stored before the predicate is replaced, so FilterChanged
            // handlers that read SearchText see the new value. This method always reports success.
            this.searchText = searchText;
            FilterPredicate = GetFilterPredicate(filterCriteria);
            return true;
        }
        #endregion

        class AccordionFilterPropertyProvider {
            public string DXFilterProperty { get; private set; }

            public AccordionFilterPropertyProvider(string text) {
                this.DXFilterProperty = text;
            }
        }
    }
}
