/*
 * Reloads the column schema of an Excel data source and reports the outcome in a message box.
 * Loading runs through ExcelSchemaLoaderAsync with a wait form and a cancellation token. It uses
 * options that a customization service registered on the data source may adjust first. The
 * source's schema is replaced only when loading returns a result.
 */
using System.Collections.Generic;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Excel;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
namespace DevExpress.Garsator.DataAccess.Native {
    public static class ExcelDataSourceUIHelper {
        public static void UpdateSchema(this ExcelDataSource dataSouce) {
            // This overload uses empty wait form and exception handler objects and passes no
            // message box service.
            UpdateSchema(dataSouce, new EmptyWaitFormActivator(), new EmptyExceptionHandler(), null);
        }
        public static void UpdateSchema(this ExcelDataSource dataSource, IWaitFormActivator waitFormActivator, IExceptionHandler exceptionHandler, IMessageBoxService messageBoxService) {
            Guard.ArgumentNotNull(dataSource, "dataSource");
            // A source needs either a file name or a stream, plus source options. Without them the
            // user is warned and nothing is loaded.
            if((string.IsNullOrEmpty(dataSource.FileName) && dataSource.Stream == null) || dataSource.SourceOptions == null) {
                messageBoxService.Do(x =>
                    x.ShowMessage(DataAccessUILocalizer.GetString(DataAccessUIStringId.UpdateExcelSchema_SourceIsNotSpecifiedError),
                        DataAccessUILocalizer.GetString(DataAccessUIStringId.UpdateExcelSchema_ErrorCaption), MessageButton.OK, MessageIcon.Warning));
                return;
            }
            var excelSchemaProvider = new ExcelSchemaProvider();
            // The args start from the data source's settings and may be changed by the
            // customization service, which is why loading reads args rather than the source's own
            // properties.
            var args = BeforeFillEventArgsHelper.CreateBeforeFillArgs(dataSource);
            var customizationService = dataSource.GetService(typeof(IExcelOptionsCustomizationService)) as IExcelOptionsCustomizationService;
            if(customizationService != null)
                customizationService.Customize(args);
            var schema = ExcelSchemaLoaderAsync.GetSchema(token => excelSchemaProvider.GetSchema(args.FileName, args.Stream, args.StreamDocumentFormat, args.SourceOptions, token), waitFormActivator, exceptionHandler);
            // A null schema leaves the existing schema untouched and shows no completion message.
            if(schema == null)
                return;
            // Clear then AddRange replaces the whole schema, so columns missing from the new file
            // are dropped.
            dataSource.Schema.Clear();
            dataSource.Schema.AddRange(schema);
            messageBoxService.Do(x => x.ShowMessage(DataAccessUILocalizer.GetString(DataAccessUIStringId.UpdateExcelSchema_Completed), DataAccessUILocalizer.GetString(DataAccessUIStringId.UpdateSchemaCaption), MessageButton.OK, MessageIcon.Information));
        }
    }
}
