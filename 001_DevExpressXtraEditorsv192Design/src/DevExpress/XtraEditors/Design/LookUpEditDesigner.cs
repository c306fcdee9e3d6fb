/*
 * Adds a data-binding smart tag for lookup editors. The designer registers the binding list ahead
 * of the base lists. The list reads and writes DataSource, DisplayMember and ValueMember on the
 * editor's RepositoryItemLookUpEditBase properties and runs the data-source wizard against them.
 * Change notifications go through EditorContextHelper with the editor as the target.
 */
namespace DevExpress.XtraEditors.Design {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.Design.DataAccess;
using DevExpress.Utils.Internal;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Design.DataAccess.UI;
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors.Design.Internal;

    public class LookUpEditBaseDataBindingActionList : ListControlActionList {
        /// <summary>
        /// Typed as ButtonEditDesigner, so this list can hang off any button-edit designer whose
        /// editor properties derive from RepositoryItemLookUpEditBase.
        /// </summary>
        ButtonEditDesigner designer;
        public LookUpEditBaseDataBindingActionList(ButtonEditDesigner designer) : base(designer.Component) {
            this.designer = designer;
        }
        protected override void FireChanged() { EditorContextHelper.FireChanged(this.Designer, ListControl); }
        protected override void CreateDataSource() {
            IServiceProvider provider = GetService(typeof(IDesignerHost)) as IServiceProvider;
            // The IDesignerHost service is passed to the wizard as its service provider.
            DataSourceWizard.RunAsync(provider, this.Properties, false);
        }
        protected override object DataSourceCore {
            get { return this.Properties.DataSource; }
            set { this.Properties.DataSource = value; }
        }
        protected override string DisplayMemberCore {
            get { return this.Properties.DisplayMember; }
            set { this.Properties.DisplayMember = value; }
        }
        protected override string ValueMemberCore {
            get { return this.Properties.ValueMember; }
            set { this.Properties.ValueMember = value; }
        }
        protected override System.Windows.Forms.Control ListControl { get { return this.Designer.Editor; } }
        protected RepositoryItemLookUpEditBase Properties {
            // Null when the editor's properties are not a lookup-base repository item.
            get { return this.Designer.Editor.Properties as RepositoryItemLookUpEditBase; }
        }
        protected ButtonEditDesigner Designer {
            get { return designer; }
        }
        protected override void OnRefreshContent() {
            // Without component smart tags the base refresh is used; otherwise the smart panel is
            // refreshed with a false argument.
            if (!designer.IsUseComponentSmartTags) {
                base.OnRefreshContent();
                return;
            }
            BaseDesignerActionListGlyphHelper.RefreshSmartPanelContent(Component, false);
        }
    }

    public class LookUpEditDesigner : ButtonEditDesigner {
        protected override void RegisterActionLists(DesignerActionListCollection list) {
            // Added before the base lists, so binding items come first.
            list.Add(new LookUpEditBaseDataBindingActionList(this));
            base.RegisterActionLists(list);
        }
        /// <summary>
        /// Null when there is no editor or the designed control is not a LookUpEdit.
        /// </summary>
        public RepositoryItemLookUpEdit Properties { get { if(Editor != null) return Editor.Properties; return null; } }
        public new LookUpEdit Editor { get { return base.Editor as LookUpEdit; } }
    }
}
