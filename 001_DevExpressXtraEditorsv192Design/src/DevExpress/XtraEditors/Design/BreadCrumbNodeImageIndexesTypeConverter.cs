/*
 * Converts breadcrumb node image indexes to and from display text, so the two special values
 * appear as labels in the property grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace DevExpress.XtraEditors.Design {
	public class BreadCrumbNodeImageIndexesTypeConverter : TypeConverter {
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if(destinationType == typeof(string))
				return true;
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && value != null) {
				// Value is cast to int, so only integer indexes are expected. The default value is
				// checked before the none value.
				if(BreadCrumbNode.IsDefaultImageIndex((int)value))
					return BreadCrumbNode.DefaultItemText;
				if(BreadCrumbNode.IsNoneImageIndex((int)value))
					return BreadCrumbNode.NoneItemText;
				// Ordinary indexes become their number text, e.g. 4 gives "4".
				return value.ToString();
			}
			return value.ToString();
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			if(sourceType == typeof(string))
				return true;
			return base.CanConvertFrom(context, sourceType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
			string text = value as string;
			if(text != null) {
				// Matching is ordinal and exact: NoneItemText maps to -1 and DefaultItemText to
				// -2. Other text goes through int.Parse, e.g. "3" gives 3, and non-numeric text
				// raises FormatException.
				if(string.Equals(text, BreadCrumbNode.NoneItemText, StringComparison.Ordinal))
					return -1;
				if(string.Equals(text, BreadCrumbNode.DefaultItemText, StringComparison.Ordinal))
					return -2;
				return int.Parse(text);
			}
			// Values that are not strings are returned unchanged.
			return value;
		}
	}
}
