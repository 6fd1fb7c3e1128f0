// Stand-in for the control suite's layout serialization attribute (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Utils.Serializing {
	public class XtraSerializablePropertyAttribute : Attribute {
		public XtraSerializablePropertyAttribute(bool collection, bool useCreateItem, bool useFindItem) { }
	}
}
