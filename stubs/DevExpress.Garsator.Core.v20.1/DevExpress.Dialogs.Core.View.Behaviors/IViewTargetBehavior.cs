// Stand-in for the control suite's dialog view target behavior contract (absent framework).
namespace DevExpress.Dialogs.Core.View.Behaviors {
    public interface IViewTargetBehavior {
    }
}
