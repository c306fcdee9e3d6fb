/*
 * Supports the breadcrumb editor at design time. A newly created editor with no nodes gets a
 * default root node, which is also selected. The designer builds its action lists once and caches
 * them, and adds a smart-tag list. Every setter on that list writes through
 * EditorContextHelper.SetPropertyValue, using the editor's site, the target object and the
 * property name. The history collection editor creates history items and puts them straight into
 * the editor properties' History.
 */
namespace DevExpress.XtraEditors.Design {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;

    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.Design.DataAccess;
    using System.Collections.Generic;
    using DevExpress.Utils.Internal;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Design.Internal.BreadCrumb;
    using DevExpress.XtraEditors.Design.Filtering;
    using DevExpress.Utils.Design;

    public class BreadCrumbDesigner : ButtonEditDesigner {
        /// <summary>
        /// Filled on the first CreateActionLists call and reused afterwards, so the breadcrumb list
        /// is added to the collection only once.
        /// </summary>
        DesignerActionListCollection list;
        public BreadCrumbDesigner() {
        }

        public override void InitializeNewComponent(IDictionary defaultValues) {
            base.InitializeNewComponent(defaultValues);
            // Only an empty node collection is populated. AddDefaultRootNode can return null, in
            // which case SelectedNode is left as it was.
            if(this.BreadCrumb.Properties.Nodes.IsEmpty) {
                var defNode = this.BreadCrumb.AddDefaultRootNode();
                if(defNode != null) this.BreadCrumb.SelectedNode = defNode;
            }
        }

        protected override DesignerActionListCollection CreateActionLists() { 
            if(this.list == null) {
                this.list = base.CreateActionLists();
                this.list.Add(new BreadCrumbDesignerActionList(this.Component));
            }
            return this.list; 
        }

        /// <summary>
        /// Null when the designed control is not a BreadCrumbEdit.
        /// </summary>
        public DevExpress.XtraEditors.BreadCrumbEdit BreadCrumb { get { return this.Control as DevExpress.XtraEditors.BreadCrumbEdit; } }
    }
    public class BreadCrumbDesignerActionList : DesignerActionList, IImageCollectionHelper {
        public BreadCrumbDesignerActionList(IComponent component) : base(component) { }

        [TypeConverter(typeof(BreadCrumbSelectedNodeTypeConverter))]
        public BreadCrumbNode SelectedNode {
            get { return this.BreadCrumb.SelectedNode; }
            // SelectedNode is set on the editor itself, while the other setters below target the
            // editor's Properties. In each case the name string must match a property on that
            // target.
            set { EditorContextHelper.SetPropertyValue(this.BreadCrumb.Site, this.BreadCrumb, "SelectedNode", value); }
        }

        [DefaultValue(null)]
        [TypeConverter(typeof(ImageCollectionImagesConverter))]
        public object Images {
            get { return this.BreadCrumb.Properties.Images; }
            set { EditorContextHelper.SetPropertyValue(this.BreadCrumb.Site, this.BreadCrumb.Properties, "Images", value); }
        }

        [DefaultValue(-1)]
        [ImageListAttribute("Images")]
        [Editor(typeof(ImageIndexesEditor), typeof(UITypeEditor))]
        public virtual int RootImageIndex {
            get { return this.BreadCrumb.Properties.RootImageIndex; }
            set { EditorContextHelper.SetPropertyValue(this.BreadCrumb.Site, this.BreadCrumb.Properties, "RootImageIndex", value); }
        }
        [DefaultValue(-1)]
        [ImageListAttribute("Images")]
        [Editor(typeof(ImageIndexesEditor), typeof(UITypeEditor))]
        public virtual int ImageIndex {
            get { return this.BreadCrumb.Properties.ImageIndex; }
            set { EditorContextHelper.SetPropertyValue(this.BreadCrumb.Site, this.BreadCrumb.Properties, "ImageIndex", value); }
        }
        [Editor(typeof(DXImageEditor), typeof(UITypeEditor))]
        public Image RootGlyph {
            get { return this.BreadCrumb.Properties.RootGlyph; }
            set { EditorContextHelper.SetPropertyValue(this.BreadCrumb.Site, this.BreadCrumb.Properties, "RootGlyph", value); }
        }
        public int NodeDropDownRowCount {
            get { return this.BreadCrumb.Properties.NodeDropDownRowCount; }
            set { EditorContextHelper.SetPropertyValue(this.BreadCrumb.Site, this.BreadCrumb.Properties, "NodeDropDownRowCount", value); }
        }
        /// <summary>
        /// Gives the image-collection helper the breadcrumb editor as its owning control.
        /// </summary>
        Control IImageCollectionHelper.OwnerControl { get { return this.BreadCrumb; } }
        /// <summary>
        /// Null when the component is not a BreadCrumbEdit.
        /// </summary>
        protected internal DevExpress.XtraEditors.BreadCrumbEdit BreadCrumb { get { return this.Component as DevExpress.XtraEditors.BreadCrumbEdit; } }
    }

    public class BreadCrumbHistoryEditor : DXCollectionEditor {
        public BreadCrumbHistoryEditor(Type type) : base(type) { }
        protected override object CreateInstance(Type itemType) {
            // Properties are resolved from the context instance before the item type is checked.
            RepositoryItemBreadCrumbEdit props = BredCrumbNodeCollectionEditor.GetProperties(this.Context.Instance);
            if(itemType == typeof(BreadCrumbHistoryItem)) {
                BreadCrumbHistoryItem item = new BreadCrumbHistoryItem();
                // The new history item goes into History as soon as it is created.
                props.History.Add(item);
                return item;
            }
            // Any other item type is left to the base collection editor.
            return base.CreateInstance(itemType);
        }
    }
}
