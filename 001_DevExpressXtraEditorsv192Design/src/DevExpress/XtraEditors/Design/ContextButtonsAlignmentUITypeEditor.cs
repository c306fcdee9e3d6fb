/*
 * A property-grid editor that edits a ContextItemPanel value through an AlignmentControl shown as
 * a drop-down. DropDownControl does not return until the drop-down closes, and the control's value
 * at that point becomes the result. If any of the context, the instance, the provider or the
 * editor service is missing, the incoming value is returned unchanged.
 */
namespace DevExpress.XtraEditors.Design {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;

    using DevExpress.Utils;

    public class ContextButtonsAlignmentUITypeEditor : UITypeEditor {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if(context == null || context.Instance == null || provider == null) return value;
            IWindowsFormsEditorService edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if(edSvc == null) return value;

            // A null value starts the picker at Top.
            ContextItemPanel alignment = value == null ? ContextItemPanel.Top : (ContextItemPanel)value;
            using(AlignmentControl ctrl = new AlignmentControl(edSvc, alignment)) {
                edSvc.DropDownControl(ctrl);
                // The control is read before the using block disposes it.
                value = ctrl.EditValue;
                return value;
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            // The drop-down style is offered only when there is an instance to edit.
            if(context != null && context.Instance != null)
                return UITypeEditorEditStyle.DropDown;
            return base.GetEditStyle(context);
        }
    }
}
