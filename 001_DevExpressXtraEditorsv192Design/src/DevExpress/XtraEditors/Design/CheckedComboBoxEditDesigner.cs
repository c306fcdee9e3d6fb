/*
 * Adds a data-binding smart tag for the checked combo box. The list shows only a bound-mode toggle
 * until bound mode is on or a data source is set. After that, the inherited data-binding items
 * follow the toggle. DataSource, DisplayMember and ValueMember are read and written on the
 * editor's RepositoryItemCheckedComboBoxEdit properties, and the data-source wizard runs against
 * those same properties.
 */
namespace DevExpress.XtraEditors.Design {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Windows.Forms.Design.Behavior;


    using DevExpress.Utils;
    using DevExpress.XtraEditors.Design;
    using DevExpress.XtraEditors.ViewInfo;

    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.Design.DataAccess;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils.Internal;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.Design.DataAccess.UI;
    using DevExpress.Utils.Design;
    using DevExpress.XtraEditors.Design.Internal;

    public class CheckedComboBoxEditDesigner : ButtonEditDesigner {
	    protected override void RegisterActionLists(DesignerActionListCollection list) {
		    // This list is added before the base lists, so it comes first in the collection.
		    list.Add(new CheckedComboBoxEditActionList(this));
		    base.RegisterActionLists(list);
	    }
	    protected class CheckedComboBoxEditActionList : ListControlActionList {
		    CheckedComboBoxEditDesigner designer;
		    /// <summary>
		    /// Starts true when a data source already exists at construction.
		    /// </summary>
		    bool boundMode;
		    public CheckedComboBoxEditActionList(CheckedComboBoxEditDesigner designer) : base(designer.Component) {
			    this.designer = designer;
			    boundMode = this.DataSource != null;
		    }
		    public override DesignerActionItemCollection GetSortedActionItems() {
			    // With no editor, the smart tag shows nothing.
			    if(this.Designer.Editor == null) return new DesignerActionItemCollection();
			    DesignerActionPropertyItem bmi = new DesignerActionPropertyItem("BoundMode", Properties.Resources.UseDataBoundItemsCaption,
				    DataBindingCategoryName);
			    // Once a data source is present, boundMode latches to true, and the toggle is put
			    // at index 0 ahead of the inherited binding items.
			    if(boundMode || DataSource != null) {
				    boundMode = true;
				    DesignerActionItemCollection col = base.GetSortedActionItems();
				    col.Insert(0, bmi);
				    return col;
			    }
			    DesignerActionItemCollection c = new DesignerActionItemCollection();
			    c.Add(bmi);
			    return c;
		    }
		    protected override void FireChanged() { EditorContextHelper.FireChanged(this.Designer, EditorProperties); }
		    protected override void CreateDataSource() {
			    // The IDesignerHost service is passed to the wizard as its service provider.
			    IServiceProvider provider = GetService(typeof(IDesignerHost)) as IServiceProvider;
			    DataSourceWizard.RunAsync(provider, EditorProperties, false);
		    }
		    protected override object DataSourceCore {
			    get { return EditorProperties.DataSource; }
			    set { EditorProperties.DataSource = value; }
		    }
		    protected override string DisplayMemberCore {
			    get { return EditorProperties.DisplayMember; }
			    set { EditorProperties.DisplayMember = value; }
		    }
		    protected override string ValueMemberCore {
			    get { return EditorProperties.ValueMember; }
			    set { EditorProperties.ValueMember = value; }
		    }
		    protected override System.Windows.Forms.Control ListControl { get { return this.Designer.Editor; } }
		    protected RepositoryItemCheckedComboBoxEdit EditorProperties {
			    get { return this.Designer.Editor.Properties as RepositoryItemCheckedComboBoxEdit; }
		    }
		    protected CheckedComboBoxEditDesigner Designer { get { return designer; } }
		    public bool BoundMode {
			    get { return boundMode; }
			    set {
				    // Turning bound mode off clears DataSource first. boundMode then changes only
				    // while there is no data source, so setting true when a source exists leaves
				    // it unchanged. Either way the panel is refreshed.
				    if(value == false) DataSource = null;
				    if(DataSource == null) boundMode = value;
				    OnRefreshContent();
			    }
		    }
		    protected override void OnRefreshContent() {
			    // Without component smart tags the base refresh is used; otherwise the smart panel
			    // of this component is refreshed.
			    if (!Designer.CanUseComponentSmartTags) {
				    base.OnRefreshContent();
				    return;
			    }
			    BaseDesignerActionListGlyphHelper.RefreshSmartPanelContent(Component);
		    }
	    }
    }
}
