/*
 * Declares the toggle switch designer, which takes check-editor snap lines and auto-size handle
 * locking from BaseCheckEditDesigner.
 */
namespace DevExpress.XtraEditors.Design {
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.Design.DataAccess;
    using DevExpress.Utils.Internal;
    using DevExpress.XtraEditors.Repository;
    public class ToggleSwitchDesigner : BaseCheckEditDesigner { }    
}
