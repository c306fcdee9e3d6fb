/*
 * Smart tag list for the track bar with two commands. Edit Labels opens the Labels property
 * editor. Populate Labels asks for a range in a dialog and, on OK, replaces all labels with
 * generated ones. The UI service that shows the dialog is looked up once and cached.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraEditors;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Design {
	public class TrackBarActionList: DesignerActionList {
		public TrackBarDesigner designer;
		IUIService uiSvc;
		public TrackBarActionList(IComponent component, TrackBarDesigner trackBarDesigner) : base(component) {
			designer = trackBarDesigner;
		}
		TrackBarControl TrackBar { get { return designer.Control as TrackBarControl; } }
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(new DesignerActionMethodItem(this, "PopulateLabels", "Populate Labels", true));
			items.Add(new DesignerActionMethodItem(this, "EditLabels", "Edit Labels", true));
			return items;
		}
		public void EditLabels() {
			DevExpress.Utils.Design.EditorContextHelper.EditValue(designer, TrackBar.Properties, "Labels");
		}
		public void PopulateLabels() {
			using(TrackBarAutoPopulateLabelsForm dlg = new TrackBarAutoPopulateLabelsForm(TrackBar)) {
				DialogResult res = UIService.ShowDialog(dlg);
				if(res != DialogResult.OK) return;
				PopulateLabelsCore(dlg.Info);
			}
		}
		protected void PopulateLabelsCore(TrackBarAutoPopulatingInfo info) {
			TrackBar.Properties.Labels.Clear();
			// Both ends are included: minimum 0, maximum 10 and step 5 give labels 0, 5 and 10,
			// each captioned with its value.
			for(int i = info.Minimun; i <= info.Maximum; i += info.Step) {
				TrackBarLabel label = new TrackBarLabel() { Value = i, Label = i.ToString() };
				TrackBar.Properties.Labels.Add(label);
			}
		}
		protected IUIService UIService {
			get {
				if(uiSvc == null) {
					uiSvc = GetService(typeof(IUIService)) as IUIService;
				}
				return uiSvc;
			}
		}
	}
}
