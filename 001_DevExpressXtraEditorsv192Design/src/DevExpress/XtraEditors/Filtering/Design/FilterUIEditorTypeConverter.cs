/*
 * Converts between filter UI editor type objects and their display text for the property grid and
 * smart tag, and offers the predefined types as a drop-down list. Every lookup goes through the
 * repository item found from the context instance, which may be the item itself or the smart-tag
 * action list. When none is found, the standard list is empty and conversions fall back to the
 * base TypeConverter.
 */
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils.Filtering;
using DevExpress.XtraEditors.Filtering.Repository;
using System.Collections;
namespace DevExpress.XtraEditors.Filtering.Design {
	public class FilterUIEditorTypeConverter : TypeConverter {
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return true;
		}
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			ArrayList array = new ArrayList();	
			if(context != null) {
				RepositoryItemFilterUIEditorContainerEdit properties = GetProperties(context);
				if(properties != null) array.AddRange(FilterUIEditorTypeCollection.GetPredefinedUIEditorType(properties));
			}
			return new TypeConverter.StandardValuesCollection(array);
		}
		/// <summary>
		/// Claims every source type; values the repository item cannot handle are passed to the
		/// base converter.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType) {
			return true;
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			string displayText = value != null ? value.ToString() : string.Empty;
			if(context != null) {
				RepositoryItemFilterUIEditorContainerEdit properties = GetProperties(context);
				// Null or empty text is not looked up and goes to the base converter.
				if(properties != null && !string.IsNullOrEmpty(displayText)) return FilterUIEditorTypeCollection.GetUIEditorType(properties, displayText);
			}
			return base.ConvertFrom(context, culture, value);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType) {
			return true;
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType) {
			if(context != null) {
				RepositoryItemFilterUIEditorContainerEdit properties = GetProperties(context);
				if(properties != null && value != null) return FilterUIEditorTypeCollection.GetDisplayText(properties, value);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		protected virtual RepositoryItemFilterUIEditorContainerEdit GetProperties(ITypeDescriptorContext context) {
			// An action list instance comes from the smart-tag panel, and its Properties come from
			// the designer's editor.
			RepositoryItemFilterUIEditorContainerEdit properties = context.Instance as RepositoryItemFilterUIEditorContainerEdit;
			if(properties == null) {
				FilterUIEditorContainerEditActionList actionList = context.Instance as FilterUIEditorContainerEditActionList;
				if(actionList == null) return null;
				properties = actionList.Properties;
			}
			return properties;
		}
	}
	public class FilterUIEditorTypeItem {
		public object UIEditorType { get; set; }
		public string DisplayText { get; set; }
		/// <summary>
		/// Returning the display text makes list controls show the caption rather than the type
		/// name.
		/// </summary>
		public override string ToString() {
			return DisplayText;
		}
	}
}
