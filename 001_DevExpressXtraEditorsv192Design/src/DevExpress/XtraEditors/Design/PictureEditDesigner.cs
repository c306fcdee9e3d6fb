/*
 * Sets the camera menu item visibility to Auto on newly created picture editors and otherwise uses
 * base editor design behaviour.
 */
namespace DevExpress.XtraEditors.Design {
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;

    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
using DevExpress.Design.DataAccess;
using System.Collections.Generic;
    using DevExpress.Utils.Internal;
    using DevExpress.Data.Filtering;

    public class PictureEditDesigner : BaseEditDesigner {
        public override void InitializeNewComponent(IDictionary defaultValues) {
            base.InitializeNewComponent(defaultValues);
            SetCameraMenuVisible();
        }

        /// <summary>
        /// Does nothing when the editor is not a PictureEdit; it runs only from
        /// InitializeNewComponent, so existing editors keep their setting.
        /// </summary>
        void SetCameraMenuVisible() {
            var pPictureEdit = base.Editor as PictureEdit;
            if(pPictureEdit != null) {
                pPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            }
        }
    }
}
