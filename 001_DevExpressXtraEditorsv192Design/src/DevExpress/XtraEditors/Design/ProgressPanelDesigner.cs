/*
 * Designer for the progress panel control; its only change from the base control designer is
 * turning on component smart tags.
 */
#region Using directives

using System.CodeDom;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using System.Windows.Forms.Design.Behavior;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Design;
using DevExpress.Utils.Design.ImagePickerAddon;

#endregion

namespace DevExpress.XtraEditors.Design {
	public class ProgressPanelDesigner : DevExpress.Utils.Design.BaseControlDesigner {
		protected override bool CanUseComponentSmartTags {  get { return true; } }
	}
}
