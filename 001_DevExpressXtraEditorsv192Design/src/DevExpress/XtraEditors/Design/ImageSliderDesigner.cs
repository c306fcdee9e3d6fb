/*
 * Gives the image slider a designer with smart tags and a modal editor for its images.
 * ImageSliderImagesEditor copies the slider images into a temporary ImageCollection and edits that
 * in the standard image collection editor. It then refills the slider from the returned list and
 * returns the same collection object.
 */
#region Using directives

using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections;
using DevExpress.Utils.Design;
using System.Windows.Forms.Design.Behavior;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Design;
using DevExpress.Utils;
using DevExpress.Utils.Design.ImagePickerAddon;
using DevExpress.XtraEditors.Controls;

#endregion

namespace DevExpress.XtraEditors.Design {
	public class ImageSliderDesigner : DevExpress.Utils.Design.BaseControlDesigner {
		protected override bool CanUseComponentSmartTags { get { return true; } }
	}
	public class ImageSliderImagesEditor : UITypeEditor {
		int currentImageIndex;
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			SliderImageCollection sliderImages = (SliderImageCollection)value;
			using(ImageCollection imageCollection = CreateImageCollection(sliderImages)) {
				ImageCollectionEditor editor = new ImageCollectionEditor(typeof(InnerImagesList));
				IList values = editor.EditValue(context, provider, imageCollection.Images.InnerImages) as IList;
				ImageSlider slider = (ImageSlider)sliderImages.Slider;
				// The current index is read before Clear and written back after the refill, so the
				// slider is set back to the position it had before editing.
				currentImageIndex = slider.CurrentImageIndex;
				sliderImages.Clear();
				foreach(ImageInfo info in values) {
					sliderImages.Add(info.Image);
				}
				slider.CurrentImageIndex = currentImageIndex;
			}
			return value;
		}
		protected ImageCollection CreateImageCollection(SliderImageCollection sliderImages) {
			// The caller's using block disposes this collection once the edited list has been
			// copied back.
			ImageCollection imageCollection = new ImageCollection(false);
			foreach(Image img in sliderImages) {
				imageCollection.Images.Add(img);
			}
			return imageCollection;
		}
	}
}
