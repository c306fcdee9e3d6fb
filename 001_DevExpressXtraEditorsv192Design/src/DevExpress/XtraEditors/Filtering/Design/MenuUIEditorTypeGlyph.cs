/*
 * Provides the clickable editor-type caption. The glyph centers the measured caption in the
 * editor's client area and reports hover, and its behavior opens a popup menu of predefined editor
 * types on left click. Painting is left to the designer, which draws the caption with the same
 * hyperlink appearance. Hover changes flow back to the designer, which underlines the caption and
 * repaints.
 */
using System;
using DevExpress.Utils;
using System.Drawing;
using System.Windows.Forms.Design.Behavior;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Filtering;
using DevExpress.XtraEditors.Filtering.Repository;
namespace DevExpress.XtraEditors.Filtering.Design {
	public class MenuUIEditorTypeGlyph : FilterUIBaseGlyph {
		Point menuLocation;
		public MenuUIEditorTypeGlyph(MenuUIEditorTypeBehavior behavior, Rectangle bounds, string caption, AppearanceObject appearance)
			: base(behavior, bounds, caption, appearance) {
			// Runs after the base constructor has filled textBounds, which the menu position
			// depends on.
			CalcMenuLocation();
		}
		protected override void CalcTextBoundsCore(Size textSize) {
			textBounds = new Rectangle(
				Bounds.Left + (Bounds.Width - textSize.Width) / 2,
				Bounds.Top + (Bounds.Height - textSize.Height) / 2,
				textSize.Width,
				textSize.Height);
		}
		private void CalcMenuLocation() {
			// Passed with the editor to ShowPopupMenu, the point lies below the centered caption.
			// Bounds 200x20 with text 80x14 gives (60,17).
			menuLocation = new Point(
				(Bounds.Width - textBounds.Width) / 2,
				Bounds.Height - (Bounds.Height - textBounds.Height) / 2);
		}
		public new MenuUIEditorTypeBehavior Behavior { get { return base.Behavior as MenuUIEditorTypeBehavior; } }
		public Point MenuLocation { get { return menuLocation; } }
		public override System.Windows.Forms.Cursor GetHitTest(Point p) {
			// Setting hover on each hit test lets the behavior toggle the underline as the pointer
			// enters or leaves the caption text.
			Behavior.IsEditorHover = textBounds.Contains(p);
			if(Behavior.IsEditorHover && Behavior.IsEditorSelected) return DXCursors.GetCursor(System.Windows.Forms.Cursors.Hand);
			return null;
		}
		public override void Paint(System.Windows.Forms.PaintEventArgs pe) { ; }
	}
	public class MenuUIEditorTypeBehavior : FilterUIVisualizersBehavior {
		bool isEditorHover;
		public MenuUIEditorTypeBehavior(FilterUIEditorContainerEditDesigner designer) : base(designer) { }
		public bool IsEditorHover {
			get { return isEditorHover; }
			set {
				if(isEditorHover == value) return;
				isEditorHover = value;
				designer.UpdateAppearance();
			}
		}
		public bool IsEditorSelected {
			get { return designer.IsEditorSelected; }
		}
		public override bool OnMouseUp(Glyph g, System.Windows.Forms.MouseButtons button) {
			MenuUIEditorTypeGlyph glyph = g as MenuUIEditorTypeGlyph;
			// Only a left click on the menu glyph opens the menu and marks the event handled;
			// other clicks go to the base behavior.
			if(glyph != null && button == System.Windows.Forms.MouseButtons.Left) {
				ShowMenu();
				return true;
			}
			return base.OnMouseUp(g, button);
		}
		private void ShowMenu() {
			DXPopupMenu menu = new DXPopupMenu();
			foreach(FilterUIEditorTypeItem item in GetPredefinedUIEditorType())
				menu.Items.Add(new DXMenuItem(item.DisplayText, (c, e) => designer.UpdateUserUIEditorType(item.UIEditorType)));
			MenuManagerHelper.Standard.ShowPopupMenu(menu, designer.Editor, designer.MenuUIEditorTypeGlyph.MenuLocation);
		}
		private System.Collections.ICollection GetPredefinedUIEditorType() {
			RepositoryItemFilterUIEditorContainerEdit properties = designer.Properties;
			if(properties == null) return new System.Collections.ArrayList();
			return FilterUIEditorTypeCollection.GetPredefinedUIEditorType(properties);
		}
	}
}
