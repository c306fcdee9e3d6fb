/*
 * Draws a small boxed label over the selected filter editor on the design surface, naming its
 * first bound data member or "unbound". Layout runs once, from the base constructor through
 * CalcTextBoundsCore, and Paint then uses the bounds and textBounds it produced.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Drawing;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
namespace DevExpress.XtraEditors.Filtering.Design {
	public class BindingGlyph : FilterUIBaseGlyph {
		public BindingGlyph(BindingBehavior bindingBehavior, Rectangle bounds, string caption)
			: base(bindingBehavior, bounds, caption, null) { ; }
		/// <summary>
		/// Right-aligns the label with one pixel of padding when it fits, otherwise starts it one
		/// pixel in and narrows it. Example: bounds X=10, Width=100, text 40x14 gives r=42, so X=68
		/// and textBounds=(68,Y+1,40,14), and the inflated bounds span 67 to 109.
		/// </summary>
		protected override void CalcTextBoundsCore(Size textSize) {
			int height = 1;
			int r = textSize.Width + height * 2;
			int textWidth = textSize.Width - (height * 2 + 1);
			bool addInside = bounds.Width > r;
			bounds.X += addInside ? bounds.Width - r : height;
			bounds.Y += addInside ? height : 0;
			bounds.Size = new Size(addInside ? textSize.Width : textWidth, textSize.Height);
			textBounds = bounds;
			bounds.Inflate(height, 0);
		}
		public override Cursor GetHitTest(Point p) {
			return null;
		}
		public override void Paint(PaintEventArgs pe) {
			if(Bounds == Rectangle.Empty) return;
			if(!pe.ClipRectangle.IntersectsWith(Bounds)) return;
			GraphicsInfo.Default.AddGraphics(pe.Graphics, null);
			appearance.DrawBackground(GraphicsInfo.Default.Cache, Bounds);
			pe.Graphics.DrawRectangle(appearance.GetBorderPen(GraphicsInfo.Default.Cache), Bounds);
			appearance.DrawString(GraphicsInfo.Default.Cache, caption, textBounds);
			GraphicsInfo.Default.ReleaseGraphics();
		}
	}
	public class BindingBehavior : FilterUIVisualizersBehavior {
		public BindingBehavior(FilterUIEditorContainerEditDesigner designer) : base(designer) { }
	}
}
