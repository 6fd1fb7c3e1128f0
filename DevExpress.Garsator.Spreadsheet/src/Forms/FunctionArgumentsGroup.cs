/*
 * Keeps a layout group in step with the argument view models of a FunctionArgumentsViewModel. It
 * creates one LayoutControlItem holding a FunctionArgumentControl for each visible argument. The
 * collection is read from the DataContext, rebuilt on reset and appended to on additions at the
 * end. When an argument's IsVisible changes, its item is either added or removed (when
 * UnlimitedArguments is set) or collapsed and restored with its value cleared. CurrentItemIndex
 * tracks the focused item, and items are found by name, which equals the argument's name.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class FunctionArgumentsGroup : LayoutGroup {
        public static readonly DependencyProperty CurrentItemIndexProperty = 
            DependencyProperty.Register("CurrentItemIndex", typeof(int), typeof(FunctionArgumentsGroup));
        public static readonly DependencyProperty UnlimitedArgumentsProperty =
            DependencyProperty.Register("UnlimitedArguments", typeof(bool), typeof(FunctionArgumentsGroup));

        public int CurrentItemIndex { 
            get { return (int)GetValue(CurrentItemIndexProperty); } 
            set { SetValue(CurrentItemIndexProperty, value); } 
        }
		public bool UnlimitedArguments {
			get { return (bool)GetValue(UnlimitedArgumentsProperty); }
			set { SetValue(UnlimitedArgumentsProperty, value); }
		}

		/// <summary>
		/// On every DataContext change the items are rebuilt from the new argument collection, and
		/// the editor at CurrentItemIndex is focused. This needs a FunctionArgumentsViewModel
		/// DataContext and a layout item at that index.
		/// </summary>
		protected override void OnDataContextChanged(object value) {
            base.OnDataContextChanged(value);
            ObservableCollection<FunctionArgumentViewModel> argumentViews = GetArgumentViews();
            argumentViews.CollectionChanged += OnCollectionChanged;
            CreateAllLayoutItems(argumentViews);
            GetReferenceEditor(CurrentItemIndex).Focus();
        }
        /// <summary>
        /// Additions create layout items only when the new starting index is at or past the current
        /// item count. With three items, an argument added at index 3 is appended, while one added
        /// at index 1 gets no item. Actions other than Add and Reset are ignored.
        /// </summary>
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            switch (e.Action) {
                case NotifyCollectionChangedAction.Add:
                    if(e.NewStartingIndex >= Items.Count)
                        AddLayoutItems(e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    CreateAllLayoutItems(GetArgumentViews());
                    break;
            }
        }
        void CreateAllLayoutItems(ObservableCollection<FunctionArgumentViewModel> argumentViews) {
            ClearLayoutItems();
            AddLayoutItems(argumentViews);
        }
        /// <summary>
        /// Every argument gets a visibility handler, visible or not, so a hidden one can be shown
        /// later. Only visible arguments get an item now.
        /// </summary>
        void AddLayoutItems(IEnumerable collection) {
            foreach(FunctionArgumentViewModel argumentView in collection) {
                argumentView.PropertyChanged += OnArgumentVisibilityChanged;
                if(argumentView.IsVisible)
                    AddLayoutItem(argumentView);
            }
        }
        void AddLayoutItem(FunctionArgumentViewModel argumentView) {
            LayoutControlItem layoutItem = CreateLayoutItem(argumentView);
            Items.Add(layoutItem);
        }
        /// <summary>
        /// Removes from the end so the remaining indices stay valid as the collection shrinks.
        /// </summary>
        void ClearLayoutItems() {
            for(int i = Items.Count - 1; i >= 0; i--)
                RemoveLayoutItem((LayoutControlItem)Items[i]);
        }
        /// <summary>
        /// The editor is detached from the spreadsheet before its item leaves the group.
        /// </summary>
        void RemoveLayoutItem(LayoutControlItem layoutItem) {
            FunctionArgumentControl control = (FunctionArgumentControl)layoutItem.Content;
            control.Editor.SpreadsheetControl = null;
            Items.Remove(layoutItem);
        }
       LayoutControlItem CreateLayoutItem(FunctionArgumentViewModel argumentView) {
            LayoutControlItem layoutControlItem = new LayoutControlItem();
            layoutControlItem.Content = new FunctionArgumentControl(argumentView);
            // This name is the key used by Items[...] in OnArgumentVisibilityChanged.
            layoutControlItem.Name = argumentView.Name;
            layoutControlItem.GotFocus += OnLayoutItemGotFocus;
            return layoutControlItem;
        }
        void OnArgumentVisibilityChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == "IsVisible") {
                FunctionArgumentViewModel argumentView = sender as FunctionArgumentViewModel;
                BaseLayoutItem item = Items[argumentView.Name];
                if(UnlimitedArguments) {
					ProcessUnlimitedArgumentVisibility(argumentView, item);
				}
				else {
					ProcessArgumentVisibility(argumentView, item);
				}
            }
        }
		/// <summary>
		/// In unlimited mode visibility maps to existence. A shown argument without an item gains
		/// one, and a hidden one with an item loses it. The null checks prevent duplicate or
		/// missing removals.
		/// </summary>
		void ProcessUnlimitedArgumentVisibility(FunctionArgumentViewModel argumentView, BaseLayoutItem item) {
			if(argumentView.IsVisible) {
				if(item == null) {
					AddLayoutItem(argumentView);
				}
			}
			else if(item != null) {
				RemoveLayoutItem((LayoutControlItem)item);
			}
		}
		/// <summary>
		/// With a fixed argument list the item stays in place. Hiding it also clears the editor and
		/// the stored value, so a collapsed argument keeps no value.
		/// </summary>
		void ProcessArgumentVisibility(FunctionArgumentViewModel argumentView, BaseLayoutItem item) {
			if(argumentView.IsVisible) {
				item.Visibility = Visibility.Visible;
			}
			else {
				ReferenceEdit editor = GetReferenceEditor((LayoutControlItem)item);
				editor.EditValue = null;
				argumentView.SetValueCore(string.Empty);
				item.Visibility = Visibility.Collapsed;
			}
		}
        /// <summary>
        /// Brings the focused item into view and records its position among the layout items.
        /// </summary>
        void OnLayoutItemGotFocus(object sender, RoutedEventArgs e) {
            LayoutControlItem layoutItem = (LayoutControlItem)sender;
            layoutItem.BringIntoView();
            CurrentItemIndex = Items.IndexOf(layoutItem);
        }
        ObservableCollection<FunctionArgumentViewModel> GetArgumentViews() {
            FunctionArgumentsViewModel viewModel = DataContext as FunctionArgumentsViewModel;
            return viewModel.Arguments;
        }
        /// <summary>
        /// Clears Activated on the editor of every layout item, including collapsed ones.
        /// </summary>
        public void DeactivateAllEditors() {
            int count = Items.Count;
            for(int i = 0; i < count; i++)
                GetReferenceEditor(i).Activated = false;
        }
        /// <summary>
        /// The index counts layout items, not entries of the argument collection. The two can
        /// differ once arguments are hidden.
        /// </summary>
        public ReferenceEdit GetReferenceEditor(int itemIndex) {
            LayoutControlItem item = (LayoutControlItem)Items[itemIndex];
            return GetReferenceEditor(item);
        }
        ReferenceEdit GetReferenceEditor(LayoutControlItem item) {
            return ((FunctionArgumentControl)(item.Content)).Editor;
        }
    }
}
