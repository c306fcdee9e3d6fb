/*
 * Adds a snap line for radio groups so other controls can align with the text of the first radio
 * item.
 */
namespace DevExpress.XtraEditors.Design {
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
using DevExpress.Design.DataAccess;
using System.Collections.Generic;
    using DevExpress.Utils.Internal;
    using DevExpress.XtraEditors.Repository;
    public class RadioGroupDesigner : BaseEditDesigner {
		public RadioGroup RadioGroup { get { return Editor as RadioGroup; } }
		public override IList SnapLines { get { 
				// The base lines are copied into a new list, so the base collection is not
				// modified.
				ArrayList list = new ArrayList();
				list.AddRange(base.SnapLines);
				if(this.RadioGroup != null) {
					Rectangle r = this.RadioGroup.GetFirstItemTextBounds();
					// An empty rectangle, such as when the group has no first item text bounds,
					// adds no line.
					if(!r.IsEmpty) {
						// A Baseline snap line is placed at the bottom of the first item's text
						// bounds.
						list.Add(new SnapLine(SnapLineType.Baseline, r.Bottom, SnapLinePriority.Medium));
						UpdateSnapLine(list, SnapLineType.Baseline, r.Bottom);
					}			
				}
				return list; 
			}
		}
    }
}
