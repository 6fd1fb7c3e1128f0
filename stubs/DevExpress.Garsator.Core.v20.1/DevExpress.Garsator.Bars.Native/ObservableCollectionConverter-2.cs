// Stand-in for the control suite's observable collection converter (absent framework).
namespace DevExpress.Garsator.Bars.Native {
	public class ObservableCollectionConverter<T1,T2> {
	}
}
