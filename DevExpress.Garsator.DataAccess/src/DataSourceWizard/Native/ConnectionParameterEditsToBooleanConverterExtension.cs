/*
 * Provides a XAML markup extension that creates a ConnectionParameterEditsToBooleanConverter
 * carrying the Editor value set in markup. Each ProvideValue call returns a new converter
 * instance.
 */
using System;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Mvvm.POCO;
using DevExpress.DataAccess.UI.Wizard;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native
{
    public class ConnectionParameterEditsToBooleanConverterExtension : MarkupExtension
    {
        public ConnectionParameterEdits Editor { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new ConnectionParameterEditsToBooleanConverter{ Editor = this.Editor };
        }
    }
}
