/*
 * Supplies the property-grid drop-down for picking a repository item. FillTreeWithData registers
 * user items and builds the shared image list through FillImageList. It then lists the existing
 * repository items, the editor kinds that can be created, and a none entry. EditValue runs the
 * base selector; when an editor kind was picked, it creates a repository item and adds it to the
 * first collection GetRepository returns. GetRepository returns null here, so EditValue returns
 * null unless a derived class overrides it.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Design.Properties;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Utils.Registrator;
using System.Linq;

namespace DevExpress.XtraEditors.Design {
	public class EditFieldEditor : ObjectSelectorEditor {
		/// <summary>
		/// Shared by all instances and built once: index 0 is the blank image, 1 the existing-items
		/// icon, 2 the new-items icon, and later entries are keyed by editor type name.
		/// </summary>
		static protected ImageList selectorImageList = null;
		static readonly Image emptyImage = new Bitmap(16, 16);
		/// <summary>
		/// Editor type names whose most recent image was the blank placeholder.
		/// </summary>
		static readonly HashSet<string> emptyImages = new HashSet<string>();
		int firstLoad = 0;

		public EditFieldEditor()
			: base(true) {
			if(firstLoad++ == 0)
				RegistratorHelper.PreloadUserItemTypes(typeof(RepositoryItem));
		}
		protected virtual RepositoryItemCollection[] GetRepository(ITypeDescriptorContext context) { return null; }
		/// <summary>
		/// Null when there are no collections; otherwise the first one, which receives newly
		/// created items.
		/// </summary>
		protected virtual RepositoryItemCollection GetMainRepository(ITypeDescriptorContext context) {
			RepositoryItemCollection[] repositories = GetRepository(context);
			if(repositories == null || repositories.Length == 0) return null;
			return repositories[0];
		}
		protected internal static void FillImageList(EditorClassInfoCollection items) {
			if(selectorImageList == null) {
				selectorImageList = new ImageList();
				selectorImageList.TransparentColor = Color.Magenta;
				Assembly ResFinder = typeof(EditFieldEditor).Assembly;
				selectorImageList.Images.Add(emptyImage);
				selectorImageList.Images.Add(ResourceImageHelper.CreateImageFromResources("DevExpress.XtraEditors.Design.Images.Existing.bmp", ResFinder));
				selectorImageList.Images.Add(ResourceImageHelper.CreateImageFromResources("DevExpress.XtraEditors.Design.Images.New.bmp", ResFinder));
			}
			foreach(EditorClassInfo edinfo in items) {
				string key = edinfo.EditorType.Name;
				Image img = edinfo.Image;
				if(img == null) img = emptyImage;
				// The set is updated before the lookup below, so a stored entry is removed and
				// re-added only when the editor still has no image.
				if(img == emptyImage)
					emptyImages.Add(key);
				else
					emptyImages.Remove(key);
				int tableIndex = selectorImageList.Images.IndexOfKey(key);
				if(tableIndex != -1 && emptyImages.Contains(key))
					selectorImageList.Images.RemoveByKey(key);
				selectorImageList.Images.Add(key, img);
			}			
		}
		void SetImageIndex(SelectorNode node, int index) {
			node.SelectedImageIndex = node.ImageIndex = index;
		}
		/// <summary>
		/// An EditorClassInfo is looked up directly and a RepositoryItem through its
		/// EditorTypeName; IndexOfKey gives -1 for a type name never added, and any other object
		/// gets 0, the blank image.
		/// </summary>
		protected virtual int GetImageIndex(EditorClassInfoCollection items, object obj) {
			EditorClassInfo info = obj as EditorClassInfo;
			if(info == null) {
				RepositoryItem item = obj as RepositoryItem;
				if(item != null)
					info = items[item.EditorTypeName];
			}
			if(info != null)
				return selectorImageList.Images.IndexOfKey(info.EditorType.Name);
			return 0;
		}
		protected override void FillTreeWithData(Selector selector, ITypeDescriptorContext context, IServiceProvider provider) {
			EditorRegistrationInfo.Default.RegisterUserItems(provider?.GetService(typeof(IDesignerHost)) as IDesignerHost);
			FillImageList(EditorRegistrationInfo.Default.Editors);
			RepositoryItemCollection[] repositories = GetRepository(context);
			selector.Clear();
			selector.ImageList = selectorImageList;
			SelectorNode node = null;
			if(repositories != null && repositories.Length != 0) {
				// Group nodes carry this editor as their value, and EditValue maps that back to
				// the old value, so picking a header changes nothing.
				node = selector.AddNode(Properties.Resources.ExistingCaption, this, null);
				SetImageIndex(node, 1);
				foreach(RepositoryItemCollection coll in repositories) {
					foreach(RepositoryItem item in coll) {
						SelectorNode subNode = selector.AddNode(item.Name, item, node);
						SetImageIndex(subNode, GetImageIndex(EditorRegistrationInfo.Default.Editors, item));
					}
				}
			}
			node = selector.AddNode(Properties.Resources.NewCaption, this, null);
			SetImageIndex(node, 2);
			// Editor kinds are sorted by Name, and only those visible at design time with the
			// default in-place editing setting are listed.
			foreach(EditorClassInfo pi in (EditorRegistrationInfo.Default.Editors as IEnumerable).Cast<EditorClassInfo>().OrderBy(q => q.Name)) {
				if(pi.DesignTimeVisible && pi.AllowInplaceEditing == ShowInContainerDesigner.Default) {
					SelectorNode subNode = selector.AddNode(pi.Name, pi, node);
					subNode.SelectedImageIndex = subNode.ImageIndex = GetImageIndex(EditorRegistrationInfo.Default.Editors, pi);
				}
			}
			SetImageIndex(selector.AddNode(Properties.Resources.NoneCaption, null, null), -1);
			selector.Height = selector.ItemHeight * 20;
			selector.Width = 300;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object val) {
			if(context == null) return null;
			RepositoryItemCollection coll = GetMainRepository(context);
			if(coll == null) return null;
			object oldVal = val;
			object obj = base.EditValue(context, provider, val);
			if(obj is EditorClassInfo) {
				EditorClassInfo info = obj as EditorClassInfo;
				// A chosen editor kind becomes a new repository item in the main repository, so it
				// is listed under existing items next time.
				obj = info.CreateRepositoryItem();
				coll.Add(obj as RepositoryItem);
			}
			if(obj == this)
				return oldVal;
			return obj;
		}
	}
}
