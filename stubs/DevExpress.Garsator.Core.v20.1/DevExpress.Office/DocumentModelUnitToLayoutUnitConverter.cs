// Stand-in for the control suite's model-to-layout unit converter (absent framework).
namespace DevExpress.Office {
    public class DocumentModelUnitToLayoutUnitConverter {
        public float ToLayoutUnits(int value) { return default; }
    }
}
