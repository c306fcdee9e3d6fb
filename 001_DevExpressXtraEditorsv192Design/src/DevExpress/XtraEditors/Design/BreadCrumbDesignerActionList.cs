using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Design.Internal.BreadCrumb;
using System.Drawing.Design;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraEditors.Design {
}
