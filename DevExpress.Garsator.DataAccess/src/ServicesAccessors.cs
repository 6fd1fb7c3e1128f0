/*
 * Wraps service callbacks into typed accessor objects. Each accessor keeps the delegate it was
 * built with, and DoWithService hands the caller's action to that delegate. The delegate then
 * decides how, or whether, the service instance reaches the action. Several dialog accessors share
 * IDialogService and differ only in the marker interface they implement, so consumers ask for a
 * particular dialog by the accessor's interface.
 */
using System;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
	abstract class ServiceAccessorBase<T> : IServiceAccessor<T> where T : class {
		/// <summary>
		/// This class never resolves the service itself; this delegate must call the action it
		/// receives with a service instance, or the action never runs.
		/// </summary>
		Action<Action<T>> accessServiceAction;

		public ServiceAccessorBase(Action<Action<T>> accessServiceAction) {
			this.accessServiceAction = accessServiceAction;
		}

		/// <summary>
		/// There is no null check here, so a null delegate given to the constructor fails only now,
		/// with a NullReferenceException.
		/// </summary>
		public void DoWithService(Action<T> action) {
			accessServiceAction(action);
		}
	}

	class MessageBoxAccessor : ServiceAccessorBase<IMessageBoxService>, IMessageBoxAccessor {
		public MessageBoxAccessor(Action<Action<IMessageBoxService>> accessServiceAction) : base(accessServiceAction) { }
	}
	class SplashScreenAccessor : ServiceAccessorBase<ISplashScreenService>, ISplashScreenAccessor {
		public SplashScreenAccessor(Action<Action<ISplashScreenService>> accessServiceAction) : base(accessServiceAction) { }
	}
	class OpenFileDialogAccessor : ServiceAccessorBase<IOpenFileDialogService>, IOpenFileDialogAccessor {
		public OpenFileDialogAccessor(Action<Action<IOpenFileDialogService>> accessServiceAction) : base(accessServiceAction) { }
	}
	/// <summary>
	/// The accessors from here to the end of the file all wrap IDialogService, so the interface
	/// type alone tells them apart.
	/// </summary>
	class QueryBuilderDialogAccessor : ServiceAccessorBase<IDialogService>, IQueryBuilderDialogAccessor {
		public QueryBuilderDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
	}
	class PreviewDialogAccessor : ServiceAccessorBase<IDialogService>, IPreviewDialogAccessor {
		public PreviewDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
	}
	class ChooseEFStoredProceduresDialogAccessor : ServiceAccessorBase<IDialogService>, IChooseEFStoredProceduresDialogAccessor {
		public ChooseEFStoredProceduresDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
	}
	class PasswordDialogAccessor : ServiceAccessorBase<IDialogService>, IPasswordDialogAccessor {
		public PasswordDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
	}
	class MasterDetailDialogAccessor : ServiceAccessorBase<IDialogService>, IMasterDetailDialogAccessor {
		public MasterDetailDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
	}
	class FilterStringEditorDialogAccessor : ServiceAccessorBase<IDialogService>, IFilterStringEditorDialogAccessor {
		public FilterStringEditorDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
	}
}
