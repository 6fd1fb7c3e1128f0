// Stand-in for the portable layer's clipboard data object contract (absent framework).
using System;
namespace DevExpress.Portable.Input {
    public interface IPortableDataObject {
        object GetData(string format, bool autoConvert);
        object GetData(Type format);
        object GetData(string format);
        bool GetDataPresent(string format, bool autoConvert);
        bool GetDataPresent(Type format);
        bool GetDataPresent(string format);
        string[] GetFormats(bool autoConvert);
        string[] GetFormats();
        void SetData(string format, bool autoConvert, object data);
        void SetData(Type format, object data);
        void SetData(string format, object data);
        void SetData(object data);
    }
}
