/*
 * Lets the standard collection editor edit a plain collection of values. Each value is wrapped in
 * ValueItem, the only item type it creates, and the edited items are unwrapped back into an
 * ArrayList of raw values.
 */
using System.ComponentModel;
using DevExpress.Utils.Design;
using System.Collections.Generic;
using DevExpress.Utils.Editors;
using System.Collections;

namespace DevExpress.XtraEditors.Design {
	public class FormatRuleContainValuesCollectionEditor : DXCollectionEditor {
        public FormatRuleContainValuesCollectionEditor(System.Type type)
            : base(type) {
		}
		protected override ItemTypeInfo[] CreateNewItemTypeInfos() {
			return new ItemTypeInfo[] { 
				new ItemTypeInfo() { Type = typeof(ValueItem) } 
			};
		}
		protected override object CreateCustomInstance(ItemTypeInfo itemTypeInfo) {
			return new ValueItem();
		}
		protected override object CreateInstance(ItemTypeInfo itemTypeInfo) {
			return new ValueItem();
		}
        protected override object CreateInstance(System.Type itemType) {
			return new ValueItem();
		}
		public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
			List<ValueItem> valueItems = new List<ValueItem>();
			// A value that is not an ICollection, including null, starts the editor with an empty
			// list.
			if(value is ICollection) {
				foreach(object item in (ICollection)value) {
					valueItems.Add(new ValueItem() { Value = item });
				}
			}
			ICollection resArr = base.EditValue(context, provider, valueItems) as ICollection;
			// Null input stays null if nothing comes back. An empty non-null input that stays
			// empty still becomes a new empty ArrayList.
			if(value == null && (resArr == null || resArr.Count == 0)) return value;
			ArrayList res = new ArrayList();
			// Every returned item is cast to ValueItem, since all creation paths above produce
			// only ValueItem.
			foreach(ValueItem item in resArr) {
				res.Add(item.Value);
			}
			return res;
		}
        internal class ValueItem {
			object _value;
			[TypeConverter(typeof(ObjectEditorTypeConverter))]
			[Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue(null)]
			public object Value {
				get { return _value; }
				set { _value = value; }
			}
			/// <summary>
			/// Null shows as "(null)" and strings as themselves; other values get their type name,
			/// e.g. 5 shows as "5 (Int32)".
			/// </summary>
			public override string ToString() {
				if(Value == null) return "(null)";
				string valueAsString = Value.ToString();
				if(Value is string) return valueAsString;
				return string.Format("{0} ({1})", valueAsString, Value.GetType().Name);
			}
		}
	}
}
