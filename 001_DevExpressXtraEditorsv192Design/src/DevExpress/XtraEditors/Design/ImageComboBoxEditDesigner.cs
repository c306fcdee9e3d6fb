/*
 * Declares the image combo box designer, which adds nothing of its own and takes
 * ButtonEditDesigner behaviour: default button removal on Initialize and default button creation
 * for new, buttonless editors.
 */
namespace DevExpress.XtraEditors.Design {
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;
    using DevExpress.XtraEditors.Design;
    using DevExpress.XtraEditors.ViewInfo;

    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.Design.DataAccess;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils.Internal;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.Design.DataAccess.UI;
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors.Design.Internal;


    public class ImageComboBoxEditDesigner : ButtonEditDesigner { }

}
