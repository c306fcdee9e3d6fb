/*
 * Designer for the filter editor container. It paints the current editor type's name as a
 * hyperlink-styled caption over the editor and supplies a glyph that opens a menu of predefined
 * types. While the editor is selected, it also supplies a glyph naming the editor's data binding.
 * Choosing a type from the menu or the smart tag goes through UpdateUserUIEditorType, which writes
 * the repository item and repaints. Hover state held by the menu behavior drives the underline
 * through UpdateAppearance. The hyperlink color follows the editor's skin and is refreshed on
 * look-and-feel changes, and the handler is removed on dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Design;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Filtering.Repository;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
namespace DevExpress.XtraEditors.Filtering.Design {
	public class FilterUIEditorContainerEditDesigner : BaseControlDesigner {
		private ISelectionService selectionService;
		MenuUIEditorTypeBehavior menuUIEditorTypeBehavior;
		MenuUIEditorTypeGlyph menuUIEditorTypeGlyph;
		/// <summary>
		/// Shared by the menu glyph's layout and the adornment painting, so color and underline
		/// changes show in both.
		/// </summary>
		AppearanceObject hyperLinkAppearance;
		BindingBehavior bindingBehavior;
		public FilterUIEditorContainerEditDesigner() { ; }
		protected override void Dispose(bool disposing) {
			if(disposing) UnSubscribeLookAndFeelChanged();
			base.Dispose(disposing);
		}
		public FilterUIEditorContainerEdit Editor { get { return Control as FilterUIEditorContainerEdit; } }
		public RepositoryItemFilterUIEditorContainerEdit Properties {
			get {
				if(Editor != null) return Editor.Properties;
				return null;
			}
		}
		public new BehaviorService BehaviorService { get { return base.BehaviorService; } }
		public ISelectionService SelectionService {
			get {
				if(selectionService == null)
					selectionService = (ISelectionService)GetService(typeof(ISelectionService));
				return selectionService;
			}
		}
		public MenuUIEditorTypeGlyph MenuUIEditorTypeGlyph { get { return menuUIEditorTypeGlyph; } }
		public bool IsEditorSelected {
			get {
				if(Editor == null) return false;
				return SelectionService.GetComponentSelected(Editor);
			}
		}
		protected override bool CanUseComponentSmartTags { get { return true; } }
		private BaseEditViewInfo ViewInfo { get { return Editor.GetViewInfo() as BaseEditViewInfo; } }
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			menuUIEditorTypeBehavior = new MenuUIEditorTypeBehavior(this);
			bindingBehavior = new BindingBehavior(this);
			// Runs after base.Initialize so that Editor resolves. The appearance starts with the
			// skin hyperlink color and no back color.
			hyperLinkAppearance = new AppearanceObject(new AppearanceDefault(GetHyperLinkColor(), Color.Empty));
			SubscribeLookAndFeelChanged();
		}
		private void SubscribeLookAndFeelChanged() {
			if(Editor != null) {
				Editor.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
			}
		}
		private void UnSubscribeLookAndFeelChanged() {
			if(Editor != null) {
				Editor.LookAndFeel.StyleChanged -= new EventHandler(LookAndFeel_StyleChanged);
			}
		} 
		void LookAndFeel_StyleChanged(object sender, EventArgs e) {
			hyperLinkAppearance.ForeColor = GetHyperLinkColor();
		}
		public override GlyphCollection GetGlyphs(GlyphSelectionType selectionType) {
			GlyphCollection glyphs = base.GetGlyphs(selectionType);
			// A fresh menu glyph is created on every call and kept in a field, because ShowMenu
			// reads its MenuLocation from the latest layout.
			menuUIEditorTypeGlyph = new MenuUIEditorTypeGlyph(menuUIEditorTypeBehavior, ViewInfo.ClientRect, GetDisplayName(), hyperLinkAppearance);
			glyphs.Add(MenuUIEditorTypeGlyph);
			if(IsEditorSelected) glyphs.Add(CreateBindingGlyph());
			return glyphs;
		}
		private BindingGlyph CreateBindingGlyph() {
			string display = "unbound";
			// Only the first binding is shown, as its BindingMember text.
			if(Editor.DataBindings.Count > 0)
				display = ((System.Windows.Forms.Binding)Editor.DataBindings[0]).BindingMemberInfo.BindingMember;
			return new BindingGlyph(bindingBehavior, ViewInfo.ClientRect, display);
		}
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new FilterUIEditorContainerEditActionList(this));
		}
		protected override void OnPaintAdornments(PaintEventArgs pe) {
			// The caption is drawn here rather than in the menu glyph, whose Paint does nothing.
			// Drawing before base.OnPaintAdornments places it beneath the base adornments.
			using(GraphicsCache cache = new GraphicsCache(pe)) {
				DrawMenuUIEditorTypeGlyph(cache);
				base.OnPaintAdornments(pe);
			}
		}
		private void DrawMenuUIEditorTypeGlyph(GraphicsCache cache) {
			string caption;
			Rectangle bounds;
			if(!TryDrawMenuUIEditorTypeGlyph(cache, out caption, out bounds)) return;
			hyperLinkAppearance.DrawString(cache, caption, bounds);
		}
		private bool TryDrawMenuUIEditorTypeGlyph(GraphicsCache cache, out string caption, out Rectangle bounds) {
			caption = String.Empty;
			bounds = Rectangle.Empty;
			BaseEditViewInfo viewInfo = ViewInfo;
			if(viewInfo == null) return false;
			bounds = viewInfo.ClientRect;
			if(bounds == Rectangle.Empty) return false;
			caption = GetDisplayName();
			if(caption == "") return false;
			if(hyperLinkAppearance == null) return false;
			Size size = hyperLinkAppearance.CalcTextSizeInt(cache, caption, bounds.Width);
			// Inflating by half the size difference centers the text rectangle. Client 200x20 with
			// text 80x14 inflates by -60 and -3, giving an 80x14 rectangle offset by (60,3).
			// Integer division can leave it one pixel off-center when the difference is odd.
			bounds = Rectangle.Inflate(bounds, (size.Width - bounds.Width) / 2, (size.Height - bounds.Height) / 2);
			if(!cache.PaintArgs.ClipRectangle.IntersectsWith(bounds)) return false;
			return true;
		}
		public void UpdateUserUIEditorType(object uiEditorType) {
			if(Properties == null) return;
			// The change is wrapped in BeginUpdate/EndUpdate, and the editor is then invalidated
			// so the new type name is painted.
			Properties.BeginUpdate();
			Properties.UserUIEditorType = uiEditorType;
			Properties.EndUpdate();
			UpdateEditor();
		}
		public void UpdateAppearance() {
			hyperLinkAppearance.BeginUpdate();
			// The caption is underlined while the pointer is over its text, and regular otherwise.
			hyperLinkAppearance.FontStyleDelta = menuUIEditorTypeBehavior.IsEditorHover ? FontStyle.Underline : FontStyle.Regular;
			hyperLinkAppearance.EndUpdate();
			UpdateEditor();
		}
		public void UpdateEditor() {
			if(Editor == null) return;
			Editor.Invalidate();
		}
		string GetDisplayName() {
			return FilterUIEditorTypeCollection.GetDisplayText(Properties, GetUIEditorType());
		}
		object GetUIEditorType() {
			RepositoryItemFilterUIEditorContainerEdit properties = Properties;
			// Precedence is the user's choice, then Range, DateTimeRange, Boolean, Lookup and
			// Group. With none set, a NotSupportedException is thrown, which reaches
			// GetDisplayName and through it both painting and glyph creation.
			if(properties != null && properties.UserUIEditorType != null) return properties.UserUIEditorType;
			if(Properties.RangeUIEditorType.HasValue) return Properties.RangeUIEditorType.Value;
			if(Properties.DateTimeRangeUIEditorType.HasValue) return Properties.DateTimeRangeUIEditorType.Value;
			if(Properties.BooleanUIEditorType.HasValue) return Properties.BooleanUIEditorType.Value;
			if(Properties.LookupUIEditorType.HasValue) return Properties.LookupUIEditorType.Value;
			if(Properties.GroupUIEditorType.HasValue) return Properties.GroupUIEditorType.Value;
			throw new NotSupportedException("Invalid UIEditorType");
		}
		Color GetHyperLinkColor() {
			Color color = Color.Empty;
			if(Editor != null && Editor.LookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin) {
				Skin skin = EditorsSkins.GetSkin(Editor.LookAndFeel);
				color = skin.Colors.GetColor(EditorsSkins.SkinHyperlinkTextColor);
			}
			// Falls back to blue when the editor is not skinned or the skin gives no hyperlink
			// color.
			if(color.IsEmpty) color = Color.Blue;
			return color;
		}
	}
}
