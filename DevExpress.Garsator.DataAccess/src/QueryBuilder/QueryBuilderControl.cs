/*
 * Hosts a query builder view inside a WPF control and exposes switches for the tables, SQL,
 * columns and grid panes plus a light-mode flag. These are dependency properties registered once
 * in the static constructor, each with a change callback that subclasses can override. Each
 * instance marks itself through an inherited, read-only attached property, so any element beneath
 * it can find the enclosing control with GetQueryBuilder. Four commands, for previewing results
 * and for editing filters, parameters and expressions, are built in the constructor from private
 * actions paired with overridable can-execute checks.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
namespace DevExpress.Garsator.DataAccess.QueryBuilder
{
    /// <summary>
    /// Markup placed directly inside the control's tag is assigned to View.
    /// </summary>
    [ContentProperty(nameof(View))]
    public class QueryBuilderControl : Control<QueryBuilderControl>
    {
        /// <summary>
        /// Public read-only identifier for the attached property; only QueryBuilderPropertyKey can
        /// set it, and that key is private to this class.
        /// </summary>
        public static readonly DependencyProperty QueryBuilderProperty;
        static readonly DependencyPropertyKey QueryBuilderPropertyKey;
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty ShowTablesPaneProperty;
        public static readonly DependencyProperty ShowSqlPaneProperty;
        public static readonly DependencyProperty ShowColumnsPaneProperty;
        public static readonly DependencyProperty ShowGridPaneProperty;
        public static readonly DependencyProperty UseLightModeProperty;
        public QueryBuilderViewBase View
        {
            get { return (QueryBuilderViewBase)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public bool ShowTablesPane
        {
            get { return (bool)GetValue(ShowTablesPaneProperty); }
            set { SetValue(ShowTablesPaneProperty, value); }
        }

        public bool ShowSqlPane
        {
            get { return (bool)GetValue(ShowSqlPaneProperty); }
            set { SetValue(ShowSqlPaneProperty, value); }
        }

        public bool ShowColumnsPane
        {
            get { return (bool)GetValue(ShowColumnsPaneProperty); }
            set { SetValue(ShowColumnsPaneProperty, value); }
        }

        public bool ShowGridPane
        {
            get { return (bool)GetValue(ShowGridPaneProperty); }
            set { SetValue(ShowGridPaneProperty, value); }
        }
        public bool UseLightMode
        {
            get { return (bool)GetValue(UseLightModeProperty); }
            set { SetValue(UseLightModeProperty, value); }
        }
        /// <summary>
        /// Returns the nearest enclosing QueryBuilderControl for d through value inheritance, or
        /// null, the registered default, when d is not inside one.
        /// </summary>
        public static QueryBuilderControl GetQueryBuilder(FrameworkElement d)
        {
            return (QueryBuilderControl)d.GetValue(QueryBuilderProperty);
        }
        void SetQueryBuilder(FrameworkElement d, QueryBuilderControl value)
        {
            d.SetValue(QueryBuilderPropertyKey, value);
        }
        public ICommand PreviewResultsCommand { get; private set; }
        public ICommand EditFilterCommand { get; private set; }
        public ICommand EditParametersCommand { get; private set; }
        public ICommand EditExpressionCommand { get; private set; }

        static QueryBuilderControl()
        {
            // Panes default to visible, light mode to off and View to null; the attached property
            // is registered with Inherits so the value set on the control flows down to its
            // descendant elements.
            DependencyPropertyRegistrator<QueryBuilderControl>.New()
                .Register(d => d.View, out ViewProperty, null, d => d.OnViewChanged())
                .Register(d => d.ShowTablesPane, out ShowTablesPaneProperty, true, d => d.OnShowTablesPaneChanged())
                .Register(d => d.ShowSqlPane, out ShowSqlPaneProperty, true, d => d.OnShowSqlPaneChanged())
                .Register(d => d.ShowColumnsPane, out ShowColumnsPaneProperty, true, d => d.OnShowColumnsPaneChanged())
                .Register(d => d.ShowGridPane, out ShowGridPaneProperty, true, d => d.OnShowGridPaneChanged())
                .Register(d => d.UseLightMode, out UseLightModeProperty, false, d => d.OnUseLightModeChanged())
                .RegisterAttachedReadOnly<FrameworkElement, QueryBuilderControl>(d => GetQueryBuilder(d), out QueryBuilderPropertyKey, out QueryBuilderProperty, null, FrameworkPropertyMetadataOptions.Inherits);
        }

        public QueryBuilderControl()
        {
            // Sets the attached property on itself, making the control the root its descendants
            // inherit from; without this, GetQueryBuilder would return null for every child.
            SetQueryBuilder(this, this);
            // Each command is built once here and can execute only while its paired Can method
            // returns true.
            PreviewResultsCommand = DelegateCommandFactory.Create(ShowPreviewResults, CanShowPreviewResults);
            EditFilterCommand = DelegateCommandFactory.Create(EditFilter, CanEditFilter);
            EditParametersCommand = DelegateCommandFactory.Create(EditParameters, CanEditParameters);
            EditExpressionCommand = DelegateCommandFactory.Create(EditExpression, CanEditExpression);
        }

        void ShowPreviewResults()
        {
        }

        /// <summary>
        /// Returns false here, so PreviewResultsCommand stays disabled unless a subclass overrides
        /// this to return true; the same holds for the other three Can methods below.
        /// </summary>
        protected virtual bool CanShowPreviewResults()
        {
            return false;
        }

        void EditFilter()
        {
        }

        protected virtual bool CanEditFilter()
        {
            return false;
        }

        void EditParameters()
        {
        }

        protected virtual bool CanEditParameters()
        {
            return false;
        }

        void EditExpression()
        {
        }

        protected virtual bool CanEditExpression()
        {
            return false;
        }
        /// <summary>
        /// Runs when ShowTablesPane changes and does nothing here, so a subclass overrides it, or
        /// one of the three pane hooks after it, to react.
        /// </summary>
        protected virtual void OnShowTablesPaneChanged()
        {
        }
        protected virtual void OnShowSqlPaneChanged()
        {
        }
        protected virtual void OnShowColumnsPaneChanged()
        {
        }
        protected virtual void OnShowGridPaneChanged()
        {
        }
        void OnUseLightModeChanged()
        {
        }
        void OnViewChanged()
        {
            _ = View;
        }
    }
}
