/*
 * Track bar designers. TrackBarDesigner adds the track bar smart tag list unless
 * AllowCreateTrackBarActionList is false, as in the zoom variant. It also limits sizing handles
 * while AutoSize is on.
 */
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Utils.Design.ImagePickerAddon;

namespace DevExpress.XtraEditors.Design {
	public class ZoomTrackBarDesigner: TrackBarDesigner {
		protected override bool AllowCreateTrackBarActionList { get { return false; } }
	}
	public class TrackBarDesigner : BaseEditDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			if(AllowCreateTrackBarActionList)
				list.Add(new TrackBarActionList(Component, this));
			base.RegisterActionLists(list);
		}
		protected virtual bool AllowCreateTrackBarActionList { get { return true; } }
		public override SelectionRules SelectionRules {
			get { 
				SelectionRules rules = base.SelectionRules;
				TrackBarControl c = this.Control as TrackBarControl;
				if(c != null) {
					if(c.Properties.AutoSize) {
						// Horizontal auto-size fixes the height; vertical auto-size removes the
						// left, right and top handles, leaving only the bottom one for resizing.
						if(c.Properties.Orientation == System.Windows.Forms.Orientation.Horizontal)
							rules &= ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
						else 
							rules &= ~(SelectionRules.LeftSizeable | SelectionRules.RightSizeable | SelectionRules.TopSizeable);
					}
				}
				return rules;
			}
		}
	}
}
