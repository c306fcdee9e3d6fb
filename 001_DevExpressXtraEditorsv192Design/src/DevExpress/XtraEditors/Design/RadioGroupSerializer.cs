/*
 * CodeDom serialization for radio groups. Both directions use the serializer the manager supplies
 * for Component. When the root component's Localizable property is true, Serialize then writes
 * each item's Description as a resource named by GetItemName. RepositoryItemCodeDomSerializer adds
 * nothing to its base serializer.
 */
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Internal;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Design {
	public class RadioGroupSerializer : CodeDomSerializer {
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject) {
			CodeDomSerializer serializer = manager.GetSerializer(typeof(Component), typeof(CodeDomSerializer)) as CodeDomSerializer;
			// Null when the manager has no Component serializer.
			if(serializer == null) return null;
			return serializer.Deserialize(manager, codeObject);
		}
		public override object Serialize(IDesignerSerializationManager manager, object value) {
			CodeDomSerializer serializer = manager.GetSerializer(typeof(Component), typeof(CodeDomSerializer)) as CodeDomSerializer;
			if(serializer == null) return null;
			CodeStatementCollection statements = serializer.Serialize(manager, value) as CodeStatementCollection;
			RadioGroupLocalizable group = (RadioGroupLocalizable)value;
			DevExpress.XtraEditors.Controls.RadioGroupItemCollection items = group.Properties.Items;
			// Resources are written alongside the generated statements, which are returned
			// unchanged.
			if(NeedLocalize(manager) && items.Count > 0) {
				for(int i = 0; i < items.Count; i++) {
					SerializeResource(manager, group.GetItemName(i), items[i].Description);
				}
			}
			return statements;
		}
		/// <summary>
		/// False when there is no designer host or the root component has no Localizable property.
		/// </summary>
		bool NeedLocalize(IDesignerSerializationManager manager) {
			IDesignerHost host = (IDesignerHost)manager.GetService(typeof(IDesignerHost));
			if(host != null) {
				PropertyDescriptor p = TypeDescriptor.GetProperties(host.RootComponent)["Localizable"];
				if(p != null)
					return (bool)p.GetValue(host.RootComponent);
			}
			return false;
		}
	}
	
	public class RepositoryItemCodeDomSerializer : DevExpress.Serialization.CodeDom.DXComponentCodeDomSerializer { 
	}
}
