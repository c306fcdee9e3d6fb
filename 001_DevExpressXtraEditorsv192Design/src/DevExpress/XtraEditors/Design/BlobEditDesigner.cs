/*
 * Declares designers for blob, memo-ex and image editors that add nothing; memo-ex and image
 * editors inherit button-edit behaviour through BlobEditDesigner.
 */
namespace DevExpress.XtraEditors.Design {
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;
using DevExpress.Design.DataAccess;

    public class BlobEditDesigner : ButtonEditDesigner {
    }
    public class MemoExEditDesigner : BlobEditDesigner {
    }
    public class ImageEditDesigner : BlobEditDesigner {
    }
}
