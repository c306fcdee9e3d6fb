/*
 * Base behavior shared by the designer's glyphs. It gives them the designer and the editor's
 * rectangle in adorner-window coordinates, or Rectangle.Empty when the designer, component or
 * behavior service is missing.
 */
using System.Windows.Forms.Design.Behavior;
using System.Drawing;
namespace DevExpress.XtraEditors.Filtering.Design {
	public abstract class FilterUIVisualizersBehavior : Behavior {
		protected FilterUIEditorContainerEditDesigner designer;
		public FilterUIVisualizersBehavior(FilterUIEditorContainerEditDesigner designer) { this.designer = designer; }
		public BehaviorService BehaviorService { get { return designer.BehaviorService; } }
		public Rectangle OwnerRectInAdornerWindow() {
			if(designer == null || designer.Component == null || BehaviorService == null) return Rectangle.Empty;
			return BehaviorService.ControlRectInAdornerWindow((System.Windows.Forms.Control)designer.Editor);
		}
	}
}
