/*
 * Base for the designer's caption glyphs. It stores a caption, bounds and an appearance, using a
 * built-in default when none is passed. Still inside the constructor, it moves the bounds into
 * adorner-window coordinates and measures the caption so that the derived class can place
 * textBounds. Because CalcTextBoundsCore runs from this constructor, a derived class sees only the
 * base fields at that point, and any further layout must come after base construction.
 */
using System.Drawing;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
namespace DevExpress.XtraEditors.Filtering.Design {
	public abstract class FilterUIBaseGlyph : Glyph {
		protected Rectangle bounds, textBounds;
		protected AppearanceObject appearance;
		protected string caption;
		protected abstract void CalcTextBoundsCore(Size textSize);
		public FilterUIBaseGlyph(FilterUIVisualizersBehavior behavior, Rectangle bounds, string caption, AppearanceObject appearance)
			: base(behavior) {
			this.bounds = bounds;
			this.caption = caption;
			this.appearance = appearance ?? GetDefaultAppearance();
			CalcTextBounds();
		}
		private AppearanceObject GetDefaultAppearance() {
			AppearanceObject appearance = new AppearanceObject();
			appearance.Font = Control.DefaultFont;
			appearance.Font = new Font(appearance.Font.FontFamily, 7f);
			appearance.TextOptions.HAlignment = HorzAlignment.Center;
			appearance.TextOptions.VAlignment = VertAlignment.Center;
			appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
			appearance.BackColor = Color.FromArgb(0xCA, 0xE4, 0xAE);
			appearance.BorderColor = Color.FromArgb(0x7A, 0x9C, 0x55);
			appearance.ForeColor = Color.FromArgb(0x44, 0x51, 0x35);
			return appearance;
		}
		void CalcTextBounds() {
			GraphicsInfo.Default.AddGraphics(null, null);
			// Offsetting by the editor's rectangle in the adorner window turns control-relative
			// bounds into adorner coordinates. When the behavior cannot resolve that rectangle,
			// the offset is zero.
			bounds = ConvertToScreen(Bounds);
			Size size = appearance.CalcTextSizeInt(GraphicsInfo.Default.Cache, caption, Bounds.Width);
			CalcTextBoundsCore(size);
			GraphicsInfo.Default.ReleaseGraphics();
		}
		Rectangle ConvertToScreen(Rectangle rectangle) {
			rectangle.Offset(Behavior.OwnerRectInAdornerWindow().Location);
			return rectangle;
		}
		public new FilterUIVisualizersBehavior Behavior { get { return base.Behavior as FilterUIVisualizersBehavior; } }
		public override Rectangle Bounds { get { return bounds; } }
	}
}
