// Stand-in for the rich-text engine's document properties form controller (absent framework).
using System;
namespace DevExpress.IxriVik.Forms {
    public class DocumentPropertiesFormController {
        public DocumentPropertiesFormController(DocumentPropertiesFormControllerParameters controllerParameters) {
        }
        public int PropertyIndex { get; set; }
        public void AddProperty(Func<bool> confirmInvalidValue) {
        }
        public void ModifyProperty(Func<bool> confirmInvalidValue) {
        }
        public void DeleteProperty() {
        }
        public void ApplyChanges() {
        }
    }
}
