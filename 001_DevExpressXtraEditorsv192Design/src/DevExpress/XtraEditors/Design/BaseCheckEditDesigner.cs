/*
 * Supports check-style editors at design time. The designer adds and moves snap lines so other
 * controls can line up with the check glyph and the caption baseline. It also removes sizing
 * handles in any direction the editor sizes itself. The action list is tied to the same designer
 * and starts with no items; it gives derived lists the editor and a change-notification helper.
 */
namespace DevExpress.XtraEditors.Design {
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.Utils.Design;
    public class BaseCheckEditDesigner : BaseEditDesigner {
        public override IList SnapLines { 
            get { 
                // The base list is used only if it is an ArrayList; otherwise snapLines is null
                // and the getter falls back to the base lines unchanged.
                ArrayList snapLines = base.SnapLines as ArrayList;
                if(Editor != null) {
                    BaseCheckEditViewInfo vi = Editor.GetViewInfo() as BaseCheckEditViewInfo;
                    if(snapLines != null && vi != null) {
                        // With the glyph on the far side, the control's left edge (offset 0) and
                        // the caption text's left edge both become Left snap lines, so other
                        // controls can align to the text.
                        if(vi.Item.GlyphAlignment == HorzAlignment.Far) {
                            snapLines.Add(new SnapLine(SnapLineType.Left, 0, SnapLinePriority.Medium));
                            snapLines.Add(new SnapLine(SnapLineType.Left, vi.GetTextBounds().Left, SnapLinePriority.Medium));
                        }
                        UpdateSnapLine(snapLines, SnapLineType.Left, vi.CheckInfo.GlyphRect.Left);
                        // Baseline is the caption top plus the text ascent plus one, e.g. caption
                        // top 3 and ascent 11 give 15.
                        UpdateSnapLine(snapLines, SnapLineType.Baseline, vi.CheckInfo.CaptionRect.Top + vi.GetTextAscentHeight() + 1);
                        return snapLines;
                    }
                }
                // Reached when there is no editor, the view info is not a check view info, or the
                // base list is not an ArrayList.
                return base.SnapLines; 
            } 
        }
        public BaseCheckEdit CheckEdit { get { return Control as BaseCheckEdit; } }
        public override SelectionRules SelectionRules {
            get {
                SelectionRules rules = base.SelectionRules;
                if(this.CheckEdit == null) return rules;
                // AutoWidth removes the left and right handles and AutoHeight removes the top and
                // bottom ones; moving stays allowed.
                if(this.CheckEdit.Properties.AutoWidth) rules &= ~(SelectionRules.LeftSizeable | SelectionRules.RightSizeable);
                if(this.CheckEdit.Properties.AutoHeight) rules &= ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
                return rules;
            }
        }
    }
    public class BaseCheckActionList : DesignerActionList {
        BaseCheckEditDesigner designer;
        public BaseCheckActionList(BaseCheckEditDesigner designer) : base(designer.Component) {
            this.designer = designer;
        }
        public override DesignerActionItemCollection GetSortedActionItems() {
            DesignerActionItemCollection items = new DesignerActionItemCollection();
            // Always empty here; derived lists override this to supply items.
            return items;
        }
        protected DevExpress.XtraEditors.BaseCheckEdit Editor { get { return designer.Editor as DevExpress.XtraEditors.BaseCheckEdit; } }
        protected BaseCheckEditDesigner Designer { get { return designer; } }
        /// <summary>
        /// Raises the change notification for the editor through EditorContextHelper, with this
        /// list's designer.
        /// </summary>
        protected void FireChanged() { EditorContextHelper.FireChanged(designer, Editor); }
    }
}
