// Stand-in for the control suite's scroll bar adapter contract (absent framework).
namespace DevExpress.Office.Internal {
    public interface IScrollBarAdapter {
        void SetRawScrollBarValue(int value);
    }
}
