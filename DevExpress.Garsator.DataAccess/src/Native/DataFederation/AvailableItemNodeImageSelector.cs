/*
 * Chooses tree-list node icons for data federation available items. Root data-source nodes get one
 * SVG image and all other items get a table image. Both images are loaded once into static fields
 * and shared by every selector. Rows that are not AvailableItemData fall back to the base
 * selector, and the companion markup extension lets XAML create a new selector instance.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Markup;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.TreeList;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    public class AvailableItemNodeImageSelector : TreeListNodeImageSelector {
        private static readonly ImageSource DataSource;
        private static readonly ImageSource Table;
        /// <summary>
        /// Runs once per type, so every selector instance reuses the same two image objects; an
        /// exception here would leave the type uninitialized.
        /// </summary>
        static AvailableItemNodeImageSelector() {
            DataSource = GetImageSource("Images/DataSource.svg");
            Table = GetImageSource("Images/Table.svg");
        }

        public override ImageSource Select(TreeListRowData rowData) {
            var item = rowData.Row as AvailableItemData;
            if (item == null) {
                return base.Select(rowData);
            }
            // A Parent of -1 marks a top-level item, shown as a data source; any other Parent
            // value gets the table icon.
            return item.Parent == -1 ? DataSource : Table;
        }
        static ImageSource GetImageSource(string path) {
            path = GetAbsoluteImagePath(path);
            // Each SVG is rendered at a fixed 16x16 size; ProvideValue gets a null service
            // provider because no XAML context exists here.
            var extension = new SvgImageSourceExtension { Uri = new Uri(path), Size = new Size(16, 16) };
            // The "as" cast yields null instead of throwing if the extension returns something
            // other than an ImageSource.
            return extension.ProvideValue(null) as ImageSource;
        }
        static string GetAbsoluteImagePath(string relativePath) {
            // Builds a pack URI to a resource in the DevExpress.Garsator.DataAccess.v20.1 assembly, not
            // this design assembly.
            return string.Format("pack://application:,,,/{0};component/{1}", "DevExpress.Garsator.DataAccess.v20.1", relativePath);
        }
    }

    public class AvailableItemNodeImageSelectorExtension : MarkupExtension {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new AvailableItemNodeImageSelector();
        }
    }
}
