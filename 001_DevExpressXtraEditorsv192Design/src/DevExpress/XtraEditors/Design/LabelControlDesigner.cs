/*
 * Designer support for the label control. LabelControlDesigner registers the control for image
 * drag-and-drop on Initialize and unregisters it on Dispose. It also limits sizing handles by the
 * effective auto-size mode, adds a text baseline snap line, and registers a behavior action list
 * plus LabelControlDesignerActionList. That list offers one smart tag command, shown only while
 * ImageOptions has no image and some appearance state still holds an image or image-list image.
 * The command moves those images into ImageOptions through designer property sets, then refreshes
 * the smart panel.
 */
using DevExpress.Utils;
using DevExpress.Utils.Design.ImagePickerAddon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraEditors.Repository;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace DevExpress.XtraEditors.Design {
	public class LabelControlDesigner : DevExpress.Utils.Design.BaseControlDesigner {
		protected override bool CanUseComponentSmartTags { get { return true; } }
		public LabelControlDesigner() {
			this.AutoResizeHandles = true;
		}
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			XtraImageDropHandler.Default.Register(this.Control);
		}
		protected override void Dispose(bool disposing) {
			// Pairs with the registration made in Initialize.
			XtraImageDropHandler.Default.Unregister(this.Control);
			base.Dispose(disposing);
		}
		protected override void RegisterActionLists(System.ComponentModel.Design.DesignerActionListCollection list) {
			list.Add(new DevExpress.Design.Behavior.Common.BehaviorActionList(Component));
			list.Add(new LabelControlDesignerActionList(this));
			base.RegisterActionLists(list);
		}
		public override SelectionRules SelectionRules {
			get {
				SelectionRules rules = base.SelectionRules;
				object component = Component;
				PropertyDescriptor autoSizeModeDescriptor = TypeDescriptor.GetProperties(component)["AutoSizeMode"];
				LabelControl control = Control as LabelControl;
				if(control == null) return rules;
				// Horizontal auto-size removes every sizing handle, and vertical auto-size removes
				// only top and bottom, leaving width adjustable; other modes keep the base rules.
				switch(control.RealAutoSizeMode) {
					case LabelAutoSizeMode.Horizontal:
						rules &= ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable);
						break;
					case LabelAutoSizeMode.Vertical:
						rules &= ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
						break;
				}
				return rules;
			}
		}
		public override System.Collections.IList SnapLines {
			get {
				LabelControl label = Component as LabelControl;
				ArrayList snaplines = base.SnapLines as ArrayList;
				if(label == null) return snaplines;
				// Adds a baseline line at the Y the label reports for its text baseline, alongside
				// the base snap lines.
				snaplines.Add(new SnapLine(SnapLineType.Baseline, label.GetTextBaselineY(), SnapLinePriority.Medium));
				return snaplines;
			}
		}
	}
	class LabelControlDesignerActionList : DesignerActionList {
		LabelControlDesigner designer;
		static readonly string ActionDescription = "We recommend that you move the existing images and image settings from the Appearance* properties to the ImageOptions object.\n" +
			"The latter provides more capabilities to specify images, allowing you to assign both regular and vector (high-DPI aware) images.";
		bool? hasImageOptions;
		public LabelControlDesignerActionList(LabelControlDesigner designer)
			: base(designer.Component) {
			this.designer = designer;
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			// Returning null leaves the panel without this list's command.
			if(!ShouldShowAction) return null;
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			DesignerActionMethodItem designerActionMethodItem = new DesignerActionMethodItem(this, "UpdateImageOptions", 
				"Move existing images from Appearance* properties to ImageOptions (recommended)",
				"Actions", ActionDescription);
			items.Add(designerActionMethodItem);
			return items;
		}
		bool ShouldShowAction {
			get {
				LabelControl label = Label;
				if(label == null || label.ImageOptions.HasImage) return false;
				// True when any of the four appearance states has an enabled image or image-list
				// image.
				hasImageOptions = HasImageOptions(label.Appearance) || HasImageOptions(label.AppearanceHovered) ||
					HasImageOptions(label.AppearancePressed) || HasImageOptions(label.AppearanceDisabled);
				// The field was just given a non-null value, so this returns the computed flag.
				if(hasImageOptions != true) return false;
				return hasImageOptions.HasValue;
			}
		}
		bool HasImageOptions(LabelControlAppearanceObject obj) {
			return HasImage(obj) || HasImageListImage(obj);
		}
		bool HasImageListImage(LabelControlAppearanceObject obj) {
			// Requires both an image list and an index other than -1, each with its Use option
			// switched on.
			return obj.ImageList != null && obj.Options.UseImageList && obj.ImageIndex != -1 && obj.Options.UseImageIndex;
		}
		bool HasImage(LabelControlAppearanceObject obj) {
			return obj.Image != null && obj.Options.UseImage;
		}
		void SetPropertyValue(object instance, string property, object value) {
			// Every change goes through EditorContextHelper with this designer instead of plain
			// property assignment.
			DevExpress.Utils.Design.EditorContextHelper.SetPropertyValue(Designer, instance, property, value);
		}
		public LabelControlDesigner Designer {
			get { return designer; }
		}
		IDesignerHost DesignerHost {
			get { return GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost; }
		}
		LabelControl Label {
			get { return Component as LabelControl; }
		}
		/// <summary>
		/// The normal state is processed first, so its image list, if any, becomes
		/// ImageOptions.Images; later states keep it because Images is set only while still null.
		/// </summary>
		public void UpdateImageOptions() {
			LabelControl label = Label;
			if(DesignerHost == null || label == null) return;
			UpdateImageOptionsCore(label.ImageOptions, label.Appearance, DevExpress.Utils.Drawing.ObjectState.Normal);
			UpdateImageOptionsCore(label.ImageOptions, label.AppearanceHovered, DevExpress.Utils.Drawing.ObjectState.Hot);
			UpdateImageOptionsCore(label.ImageOptions, label.AppearancePressed, DevExpress.Utils.Drawing.ObjectState.Pressed);
			UpdateImageOptionsCore(label.ImageOptions, label.AppearanceDisabled, DevExpress.Utils.Drawing.ObjectState.Disabled);
			hasImageOptions = false;
			// Refreshes the smart panel so the command list is rebuilt from the moved state.
			DevExpress.Utils.Design.BaseDesignerActionListGlyphHelper.RefreshSmartPanelContent(Component, false);
		}
		void UpdateImageOptionsCore(LabelControlImageOptions dest, LabelControlAppearanceObject src, DevExpress.Utils.Drawing.ObjectState state) {
			// Only the normal state carries alignment: it is copied to Alignment, and the source
			// is reset to MiddleCenter.
			if(state == DevExpress.Utils.Drawing.ObjectState.Normal && src.Options.UseImageAlign) {
				SetPropertyValue(dest, "Alignment", src.ImageAlign);
				SetPropertyValue(src, "ImageAlign", ContentAlignment.MiddleCenter);
			}
			if(HasImageListImage(src)) {
				if(dest.Images == null)
					SetPropertyValue(dest, "Images", src.ImageList);
				// Each state writes its own index property, and Normal falls to default and sets
				// ImageIndex; a hovered appearance with index 3 sets HoveredImageIndex to 3.
				switch(state) {
					case DevExpress.Utils.Drawing.ObjectState.Hot:
						SetPropertyValue(dest, "HoveredImageIndex", src.ImageIndex);
						break;
					case DevExpress.Utils.Drawing.ObjectState.Pressed:
						SetPropertyValue(dest, "PressedImageIndex", src.ImageIndex);
						break;
					case DevExpress.Utils.Drawing.ObjectState.Disabled:
						SetPropertyValue(dest, "DisabledImageIndex", src.ImageIndex);
						break;
					default:
						SetPropertyValue(dest, "ImageIndex", src.ImageIndex);
						break;
				}
				// The source list and index are cleared, so the image moved to ImageOptions is not
				// also left on the appearance.
				SetPropertyValue(src, "ImageList", null);
				SetPropertyValue(src, "ImageIndex", -1);
			}
			if(HasImage(src)) {
				switch(state) {
					case DevExpress.Utils.Drawing.ObjectState.Hot:
						SetPropertyValue(dest, "HoveredImage", src.Image);
						break;
					case DevExpress.Utils.Drawing.ObjectState.Pressed:
						SetPropertyValue(dest, "PressedImage", src.Image);
						break;
					case DevExpress.Utils.Drawing.ObjectState.Disabled:
						SetPropertyValue(dest, "DisabledImage", src.Image);
						break;
					default:
						SetPropertyValue(dest, "Image", src.Image);
						break;
				}
				// The source image is cleared after it has been copied.
				SetPropertyValue(src, "Image", null);
			}
		}
	}
}
