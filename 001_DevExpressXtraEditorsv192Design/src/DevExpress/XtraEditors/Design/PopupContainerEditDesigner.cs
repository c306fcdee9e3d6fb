/*
 * Declares the popup container editor designer, which adds nothing and takes ButtonEditDesigner
 * behaviour: default button removal on Initialize and a default button for new editors without
 * any.
 */
namespace DevExpress.XtraEditors.Design {
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;
    using DevExpress.XtraEditors.ViewInfo;

    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.Design.DataAccess;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraEditors.Repository;
    using System.Drawing.Design;
    using DevExpress.Design.UI;
    using DevExpress.XtraLayout.Localization;

    public class PopupContainerEditDesigner : ButtonEditDesigner {
    }
}
