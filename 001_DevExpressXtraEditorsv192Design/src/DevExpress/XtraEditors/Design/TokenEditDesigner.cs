/*
 * Designs token editors; after base initialization of a newly created editor, the editor runs its
 * own new-component initialization.
 */
namespace DevExpress.XtraEditors.Design {
    using DevExpress.Design.DataAccess;
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors.Design.Filtering;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    public class TokenEditDesigner : BaseEditDesigner {
        public TokenEditDesigner() { }
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues) {
            base.InitializeNewComponent(defaultValues);
            // Runs after base initialization, and assumes the designed control is a TokenEdit.
            Edit.InitializeNewComponent();
        }
        public TokenEdit Edit { get { return base.Control as TokenEdit; } }
    }
}
