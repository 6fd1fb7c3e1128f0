/*
 * View model for the wizard step that sets where JSON data comes from: a file path, literal JSON
 * text, or a URI with path and query parameters, chosen by ConnectionType. Parameters are edited
 * as ParameterViewModel items in observable collections, and the view interface converts them to
 * and from the data access parameter collections. Changes to the four bound properties raise the
 * interface's Changed event. Adding or removing parameters raises it too, but only after the
 * interface setter has loaded that collection. SelectFile fills FilePath from an open-file dialog
 * and prefers a relative path when the resolver gives one.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Windows;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.DataAnnotations;
	using DevExpress.DataAccess;
	using DevExpress.DataAccess.Json;
	using DevExpress.DataAccess.Native;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.DataAccess.Wizard.Services;
	using DevExpress.DataAccess.Wizard.Views;

	[POCOViewModel]
	public class ChooseJsonSourcePage : WizardPageBase, IChooseJsonSourcePageView {
		readonly IOpenFileDialogAccessor openFileDialogAccessor;
		[DevExpress.Utils.IoC.Dependency]
		public IParameterService ParameterService { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "OnChanged")]
		public virtual JsonConnectionType ConnectionType { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "OnChanged")]
		public virtual string FilePath { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "OnChanged")]
		public virtual string Json { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "OnChanged")]
		public virtual string Uri { get; set; }
		public virtual string UriResultPath { get; set; }
		public ObservableCollection<ParameterViewModel> PathParameters { get; } = new ObservableCollection<ParameterViewModel>();
		public ObservableCollection<ParameterViewModel> QueryParameters { get; } = new ObservableCollection<ParameterViewModel>();
		[DevExpress.Utils.IoC.Dependency]
		protected DevExpress.Utils.UrlResolver UrlResolver { get; set; }

		public override string Description {
			get { return DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.ChooseJsonSourcePageDescription); }
		}
		PathParameterCollection IChooseJsonSourcePageView.PathParameters {
			// Each read builds a fresh collection from the current view models, so changes to the
			// returned collection do not flow back into PathParameters.
			get { return GetParameterCollection<PathParameterCollection>(PathParameters, (parameter) => PathParameter.FromIParameter(parameter)); }
			set { SetParameterSource(PathParameters, value); }
		}
		QueryParameterCollection IChooseJsonSourcePageView.QueryParameters {
			get { return GetParameterCollection<QueryParameterCollection>(QueryParameters, (parameter) => QueryParameter.FromIParameter(parameter)); }
			set { SetParameterSource(QueryParameters, value); }
		}
		/// <summary>
		/// Backing delegate for the explicitly implemented Changed event; only OnChanged invokes
		/// it.
		/// </summary>
		event EventHandler changed;

		event EventHandler IChooseJsonSourcePageView.Changed {
			add { changed += value; }
			remove { changed -= value; }
		}

		public ChooseJsonSourcePage(IOpenFileDialogAccessor openFileDialogAccessor) {
			this.openFileDialogAccessor = openFileDialogAccessor;
		}
		public void SelectFile() {
			openFileDialogAccessor.DoWithService((dialog) => {
				dialog.Filter = FileNameFilterStrings.Json;
				if(dialog.ShowDialog()) {
					string relativePath;
					// Builds the full path from the directory and name of the selected file.
					string selectedFileName = System.IO.Path.Combine(dialog.File.DirectoryName, dialog.File.Name);
					// Uses the relative form when the resolver reports one and the full path
					// otherwise. A new value raises Changed through the FilePath hook.
					FilePath = UrlResolver.TryGetRelativePath(selectedFileName, out relativePath) ? relativePath : selectedFileName;
				}
			});
		}
		void IChooseJsonSourcePageView.SetResultUri(string uri) {
			UriResultPath = uri;
		}
		/// <summary>
		/// Called by the hooks of the four bound properties and by parameter collection changes.
		/// UriResultPath has no hook and does not raise it.
		/// </summary>
		protected virtual void OnChanged() {
			if(changed != null)
				changed(this, EventArgs.Empty);
		}
		void SetParameterSource(ObservableCollection<ParameterViewModel> source, ICollection parameters) {
			if(source != null) {
				// Detaching first keeps Clear and the refill below from raising Changed for each
				// item, and stops the handler from being attached twice when the setter runs
				// again.
				source.CollectionChanged -= OnSourceParametersCollectionChanged;
			}
			source.Clear();
			// A null input leaves the list empty.
			if(parameters != null)
				foreach(DevExpress.Data.IParameter parameter in parameters) {
					source.Add(ParameterViewModel.Create(parameter, source));
				}
			// Reattached after the refill, so only later additions, removals or replacements raise
			// Changed; edits inside an existing item do not.
			source.CollectionChanged += OnSourceParametersCollectionChanged;
		}
		/// <summary>
		/// TCollection must be an IList with a parameterless constructor, and converter maps each
		/// view model to a parameter in list order. Example: two entries in PathParameters give a
		/// PathParameterCollection with two PathParameter items.
		/// </summary>
		TCollection GetParameterCollection<TCollection>(ObservableCollection<ParameterViewModel> source, Func<ParameterViewModel, DataSourceParameterBase> converter) where TCollection : IList, new() {
			TCollection collection = new TCollection();
			if(source != null) {
				foreach(ParameterViewModel i in source) {
					collection.Add(converter(i));
				}
			}
			return collection;
		}
		void OnSourceParametersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			OnChanged();
		}
	}
}
