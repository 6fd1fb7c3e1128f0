/*
 * Reports exceptions as message boxes through the supplied service callback and records that at
 * least one was reported. GetMessage flattens an AggregateException into one text block and adds
 * the inner message for a QueryExecutionException. When no caption is given, the title falls back
 * to a localized string.
 */
using System;
using System.Linq;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess.WaitForm {
	public class ExceptionHandler : IExceptionHandler {
		readonly Action<Action<IMessageBoxService>> doWithMessageBoxService;
		readonly string caption;
		/// <summary>
		/// Set on the first handled exception and never reset, so AnyExceptions stays true for this
		/// instance's lifetime.
		/// </summary>
		bool hasExceptions;
		public ExceptionHandler(Action<Action<IMessageBoxService>> doWithMessageBoxService, string caption = null) {
			this.doWithMessageBoxService = doWithMessageBoxService;
			this.caption = caption;
		}

		bool IExceptionHandler.AnyExceptions { get { return hasExceptions; } }

		void IExceptionHandler.HandleException(Exception exception) {
			hasExceptions = true;
			doWithMessageBoxService(x => x.ShowMessage(GetMessage(exception),
				caption ?? DataAccessUILocalizer.GetString((DataAccessUIStringId)1),
				MessageButton.OK, (MessageIcon)3));
		}

		/// <summary>
		/// Recursion lets nested aggregates flatten too; each inner message is separated by a blank
		/// line.
		/// </summary>
		protected virtual string GetMessage(Exception exception) {
			var aggregateException = exception as AggregateException;
			if(aggregateException != null)
				return string.Join(Environment.NewLine + Environment.NewLine, aggregateException.InnerExceptions.Select(GetMessage));
			var exceptionEx = exception as QueryExecutionException;
			// A query failure with a cause shows both messages, one per line; without an inner
			// exception only its own message is shown.
			if(exceptionEx != null && exception.InnerException != null)
				return string.Format("{0}{1}{2}", exception.Message, Environment.NewLine, exception.InnerException.Message);
			return exception.Message;
		}
	}
}
