/*
 * Collection editor for image combo box items that gives each new item a Value one above the last
 * item's, or 0 for the first. When CreateCollectionForm could reach the dialog's list box by
 * reflection, the last item is read from that list box. Otherwise it comes from the edited
 * collection.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Design {
	public class ImageComboBoxItemCollectionEditor : CollectionEditor {
		ListBox formListBox;
		public ImageComboBoxItemCollectionEditor(Type type)
			: base(type) {
		}
		protected override object CreateInstance(Type itemType) {
			ImageComboBoxItem item = Activator.CreateInstance(itemType, BindingFlags.Public | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null) as ImageComboBoxItem;
			if(item == null || this.Collection == null) return item;
			ImageComboBoxItem last = GetLastItem();
			if(last == null) {
				item.Value = 0;
				return item;
			}
			item.Value = IncrementValue(last.Value);
			return item;
		}
		protected ImageComboBoxItem GetLastItem() {
			if(formListBox == null) {
				if(this.Collection == null || this.Collection.Count == 0)
					return null;
				return this.Collection[this.Collection.Count - 1];
			}
			if(formListBox.Items.Count == 0) return null;
			object obj = formListBox.Items[formListBox.Items.Count - 1];
			if(obj == null) return null;
			// List box entries wrap the items, so the item is read from the entry's Value
			// property.
			PropertyInfo prop = obj.GetType().GetProperty("Value");
			if(prop != null)
				return prop.GetValue(obj, null) as ImageComboBoxItem;
			return null;
		}
		protected override CollectionEditor.CollectionForm CreateCollectionForm() {
			CollectionForm form = base.CreateCollectionForm();
			FieldInfo listbox = form.GetType().GetField("listbox", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);
			if(listbox != null)
				this.formListBox = listbox.GetValue(form) as ListBox;
			return form;
		}
		/// <summary>
		/// Adds one through decimal and converts back to the original type, so an int 5 becomes 6.
		/// A string, a value that cannot convert, or a result outside the type's range, such as
		/// byte 255, gives null.
		/// </summary>
		protected virtual object IncrementValue(object val) {
			if(val == null) return null;
			Type t = val.GetType();
			try {
				if(t.Equals(typeof(string))) return null;
				decimal db = Convert.ToDecimal(val);
				db += decimal.One;
				val = Convert.ChangeType(db, t);
			}
			catch { return null; }
			return val;
		}
		protected ImageComboBoxItemCollection Collection {
			get {
				if(this.Context == null || this.Context.PropertyDescriptor == null) return null;
				object instance = this.Context.Instance;
				ImageComboBoxEdit edit = instance as ImageComboBoxEdit;
				// For the editor control itself, the property value is read from its Properties
				// object.
				if(edit != null)
					instance = edit.Properties;
				return this.Context.PropertyDescriptor.GetValue(instance) as ImageComboBoxItemCollection;
			}
		}
	}
}
