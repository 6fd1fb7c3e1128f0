/*
 * A templated WPF control that exposes one Condition and five boolean switches as dependency
 * properties, so its default style and template can bind to them. The static constructor registers
 * all six properties through the DevExpress registrator and then overrides the default style key,
 * so the control's appearance comes from a style keyed to this type rather than to Control. None
 * of the properties is read by this class's own code, so their effect depends entirely on the
 * template that consumes them.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.DataAccess.Native.Editors;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ConditionEditor : Control {
        /// <summary>
        /// These readonly static fields are assigned through the out parameters in the static
        /// constructor, which is the only place a static readonly field may be assigned.
        /// </summary>
        public static readonly DependencyProperty ConditionProperty;
        public static readonly DependencyProperty AllowChangeOperatorTypeProperty;
        public static readonly DependencyProperty AllowChangeMasterTableProperty;
        public static readonly DependencyProperty AllowCopyLeftTableProperty;
        public static readonly DependencyProperty AllowCopyRightTableProperty;
        public static readonly DependencyProperty AllowRemoveItemsProperty;

        public Condition Condition {
            get { return (Condition)GetValue(ConditionProperty); }
            set { SetValue(ConditionProperty, value); }
        }
        public bool AllowChangeOperatorType {
            get { return (bool)GetValue(AllowChangeOperatorTypeProperty); }
            set { SetValue(AllowChangeOperatorTypeProperty, value); }
        }
        public bool AllowChangeMasterTable {
            get { return (bool)GetValue(AllowChangeMasterTableProperty); }
            set { SetValue(AllowChangeMasterTableProperty, value); }
        }
        public bool AllowCopyLeftTable {
            get { return (bool)GetValue(AllowCopyLeftTableProperty); }
            set { SetValue(AllowCopyLeftTableProperty, value); }
        }
        public bool AllowCopyRightTable {
            get { return (bool)GetValue(AllowCopyRightTableProperty); }
            set { SetValue(AllowCopyRightTableProperty, value); }
        }
        public bool AllowRemoveItems {
            get { return (bool)GetValue(AllowRemoveItemsProperty); }
            set { SetValue(AllowRemoveItemsProperty, value); }
        }
        /// <summary>
        /// Defaults when nothing is set are AllowChangeOperatorType, AllowCopyLeftTable and
        /// AllowRemoveItems true, and AllowChangeMasterTable and AllowCopyRightTable false. The
        /// left and right copy switches therefore start out asymmetric.
        /// </summary>
        static ConditionEditor() {
            // Condition starts as null. It is registered with a change callback that takes no
            // action, so assigning a new Condition triggers nothing in this class.
            DependencyPropertyRegistrator<ConditionEditor>.New()
                .Register(d => d.Condition, out ConditionProperty, null, d => {})
                .Register(d => d.AllowChangeOperatorType, out AllowChangeOperatorTypeProperty, true)
                .Register(d => d.AllowChangeMasterTable, out AllowChangeMasterTableProperty, false)
                .Register(d => d.AllowCopyLeftTable, out AllowCopyLeftTableProperty, true)
                .Register(d => d.AllowCopyRightTable, out AllowCopyRightTableProperty, false)
                .Register(d => d.AllowRemoveItems, out AllowRemoveItemsProperty, true)
                .OverrideDefaultStyleKey();
        }
    }
}
