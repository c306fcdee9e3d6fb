/*
 * Provides two collection editors for color picking. The custom color array editor turns off
 * reordering and the add and remove buttons, so only existing entries can be edited. The color
 * item editor creates a ColorItem when that type is requested and passes other types to the base
 * editor.
 */
namespace DevExpress.XtraEditors.Design {
    using System;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors.Design;

    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.Design.DataAccess;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils.Internal;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.Design.DataAccess.UI;
    public class CustomColorArrayCollectionEditor : DXCollectionEditor {
        public CustomColorArrayCollectionEditor(Type type) : base(type) { }
        protected override UISettings GetCollectionEditorUISettings() {
            UISettings ret = base.GetCollectionEditorUISettings();
            ret.AllowReordering = false;
            ret.ShowAddRemoveButtons = false;
            return ret;
        }
    }
    public class ColorItemCollectionEditor : DXCollectionEditor {
        public ColorItemCollectionEditor(Type type) : base(type) { }
        protected override object CreateInstance(Type itemType) {
            if(itemType == typeof(ColorItem)) return new ColorItem();
            return base.CreateInstance(itemType);
        }
        /// <summary>
        /// Null when the edited instance is not an InnerColorPickControl.
        /// </summary>
        public InnerColorPickControl OwnerControl { get { return this.Context.Instance as InnerColorPickControl; } }
    }
}
