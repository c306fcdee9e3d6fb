/*
 * Picks image indexes for breadcrumb nodes. It takes the image list from the node's own properties
 * and labels the special none and default index values with text instead of numbers.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Skins;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Win;

namespace DevExpress.XtraEditors.Design {
	public class BreadCrumbNodeImageIndexesEditor : ImageIndexesEditor {
		protected override object GetImageListInfo(ITypeDescriptorContext context) {
			// Stays null when the context instance is not a breadcrumb node or the node has no
			// properties, so the picker gets no image list.
			object imageList = null;
			BreadCrumbNode node = DXObjectWrapper.GetInstance(context) as BreadCrumbNode;
			if(node != null && node.Properties != null) {
				imageList = node.Properties.Images;
			}
			return imageList;
		}
		protected override ObjectPickerControl CreateObjectPickerControl(ITypeDescriptorContext context, object value) {
			// The list is fetched again here, so the picker form uses the same node-derived
			// images.
			return new EditorForm(this, GetImageListInfo(context), value);
		}
		protected class EditorForm : ImageIndexesEditorForm {
			public EditorForm(BreadCrumbNodeImageIndexesEditor editor, object imageList, object editValue) : base(editor, imageList, editValue) { }
			protected override string GetItemText(int imageIndex) {
				// The none value is checked first, then the default value; any other index gets
				// the base item text.
				if(BreadCrumbNode.IsNoneImageIndex(imageIndex))
					return BreadCrumbNode.NoneItemText;
				if(BreadCrumbNode.IsDefaultImageIndex(imageIndex))
					return BreadCrumbNode.DefaultItemText;
				return base.GetItemText(imageIndex);
			}
		}
	}
}
