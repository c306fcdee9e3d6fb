/*
 * Runs a design-time editor for the item templates of a tile-based control, working on a copy of
 * the owner's templates and writing that copy back only on save. OnLoad reads the edited object
 * from the type descriptor context, copies its templates into SampleTemplates, and builds a
 * one-item tile preview inside a table layout editor. Choosing a template in the combo box makes
 * its TemplateCore the preview item, the elements designer and the table owner. The event handlers
 * keep the elements list, the preview selection and the property grid in step. Each edit marks the
 * current template modified; saving copies SampleTemplates back to the owner and raises a
 * component-change notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Designer.Utils;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Design {
    public class ItemTemplatesEditorForm : DevExpress.Utils.Design.DesignTimeEditorForm {
        #region Fields
        TileControl fTileControl;
        DXPropertyGridEx fPropGrid;
        TileItemTableLayoutEditorControl fTableEditor;
        ITableLayoutOwner fTableOwner;
        ITileItemElementsDesigner fElementsDesigner;
        ItemResizeHelper fItemResizeHelper;
        AppearanceDefault fDefaultItemAppearance;
        bool fDebugging;
        /// <summary>
        /// Mouse-down point in the members list that starts a drag; Point.Empty means the press was
        /// not on an item, so no drag starts.
        /// </summary>
        Point p = Point.Empty;
        private static readonly Keys FKeysDelete = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Delete));
        /// <summary>
        /// Must be set before the form loads, and its Instance must implement ISupportItemTemplate,
        /// because OnLoad dereferences the cast result without a null check.
        /// </summary>
        protected internal ITypeDescriptorContext context;
        protected internal IServiceProvider provider;
        /// <summary>
        /// Registry key returned by RegistryStorePath, used for storing and restoring the form's
        /// settings.
        /// </summary>
        public const string storePath = @"Software\Developer Express\Designer\ItemTemplates\";
        ISupportItemTemplate fEditingObject;
        #endregion
        #region Properties
        TemplateInfo TemplateInfo { get; set; }
        ItemTemplateBase Template { get; set; }
        /// <summary>
        /// Working copy of the owner's templates; edits change it, SaveTemplates copies it back to
        /// the owner and CancelTemplateChanges reloads it from the owner.
        /// </summary>
        ItemTemplateRepositoryBase SampleTemplates;
        protected override string RegistryStorePath {
            get {
                return storePath;
            }
        }
        protected TileControl ViewControl { get { return fTileControl; } }
        protected DesignerListBox ElementsList { get { return listBoxElements; } }
        protected DesignerListBox MembersList { get { return listBoxColumns; } }
        protected ComboBoxEdit TemplatesList { get { return cbTemplatesList; } }
        protected TileItemTableLayoutEditorControl TableEditor { get { return fTableEditor; } }
        protected DXPropertyGridEx PropertyGrid { get { return fPropGrid; } }
        protected ITableLayoutOwner TableOwner { get { return fTableOwner; } }
        protected ITileItemElementsDesigner ElementsDesigner { get { return fElementsDesigner; } }
        protected ItemResizeHelper ItemResizeHelper { get { return fItemResizeHelper; } }
        /// <summary>
        /// Adding an element needs at least one template, so a current Template exists to receive
        /// it.
        /// </summary>
        protected bool CanAddColumnElement { get { return SampleTemplates != null && SampleTemplates.Count > 0; } }
        #endregion

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see Delete before the focused child control
        /// does.
        /// </summary>
        public ItemTemplatesEditorForm() {
            InitializeComponent();
            KeyPreview = true;
            Store.Restore();
            RestoreProperties();
        }
        /// <summary>
        /// Order matters here: handlers are subscribed before SelectedIndex is set to 0, so
        /// TemplatesList_SelectedIndexChanged runs and loads the first template into the preview.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            fEditingObject = context.Instance as ISupportItemTemplate;
            fDebugging = ProjectHelper.IsDebuggerLaunched(fEditingObject.OwnerControl.Site);
            fDefaultItemAppearance = fEditingObject.DefaultAppearance;
            SampleTemplates = new ItemTemplateRepositoryBase();
            // While a debugger is attached the owner's templates are not copied, so the working
            // copy stays unfilled and UpdateEmptyPanel shows the debugging message.
            if(!fDebugging)
                SampleTemplates.Assign(fEditingObject.Templates);
            InitView();
            InitTableEditor();
            InitControls();
            Subscribe();
            SubsribeKeyDown();
            TemplatesList.SelectedIndex = 0;
            UpdateEmptyPanel();
        }
        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);
            // Closing offers to save unsaved edits, detaches handlers and persists the form
            // settings.
            DoDispose();
        }
        protected void DoDispose() {
            ProceedClosing();
            UnSubsribeKeyDown();
            UnSubscribeTemplateItem();
            if(Store != null) {
                StoreProperties();
                Store.Store();
            }
        }
        protected override void StoreProperties() {
            base.StoreProperties();
            Store.AddForm(this);
        }
        protected override void RestoreProperties() {
            base.RestoreProperties();
            Store.RestoreForm(this);
        }
        /// <summary>
        /// Builds the preview control; BeginUpdate/EndUpdate in try/finally batch the property
        /// changes. A group is added if none exists because SetViewItem always writes to Groups[0].
        /// Height comes from the owner's item size, and the large item width from its width but
        /// never below 200. Example: an owner ItemSize of 150x120 gives ItemSize 120 and
        /// LargeItemWidth 200.
        /// </summary>
        void InitView() {
            fTileControl = CreateViewControl();
            fTileControl.BeginUpdate();
            try {
                if(fTileControl.Groups.Count == 0)
                    fTileControl.Groups.Add(new TileGroup());
                fTileControl.AnimateArrival = false;
                fTileControl.AllowDrag = false;
                fTileControl.AllowDrop = true;
                fTileControl.HorizontalContentAlignment = HorzAlignment.Center;
                fTileControl.VerticalContentAlignment = VertAlignment.Center;
                fTileControl.ItemPadding = new System.Windows.Forms.Padding(2);
                ((ITileControl)fTileControl).Properties.LargeItemWidth = fTileControl.GetItemSize(TileItemSize.Large).Width;
                if(fEditingObject != null) {
                    int size = fEditingObject.ItemSize.Height;
                    if(size > 0)
                        fTileControl.ItemSize = size;
                    ((ITileControl)fTileControl).Properties.LargeItemWidth = Math.Max(200, fEditingObject.ItemSize.Width);
                }
            }
            finally { fTileControl.EndUpdate(); }
            fItemResizeHelper = new ItemResizeHelper(new TileControlResizableTileAdapter(fTileControl));
        }
        protected virtual TileControl CreateViewControl() {
            // PatchItemDefaultAppearance is passed as a callback so the preview can apply the
            // owner's default appearance to its items.
            return new TileControlTemplateDesigner(PatchItemDefaultAppearance);
        }
        /// <summary>
        /// Copies the owner's default item appearance into every item view info and refreshes their
        /// element paint appearance, so the preview paints like the owner's items.
        /// </summary>
        void PatchItemDefaultAppearance(ITileControl control) {
            if(control == null || fEditingObject == null) return;
            TileControlViewInfo vi = control.ViewInfo;
            if(vi != null)
                foreach(TileGroupViewInfo gr in vi.Groups)
                    foreach(TileItemViewInfo item in gr.Items) {
                        item.DefaultAppearance.Assign(fDefaultItemAppearance);
                        item.UpdateContentElementsPaintAppearance();
                    }
        }
        /// <summary>
        /// The group is cleared first, so the preview holds exactly one item, shown at Large size
        /// with no select animation.
        /// </summary>
        void SetViewItem(TileItem item) {
            fTileControl.Groups[0].Items.Clear();
            fTileControl.Groups[0].Items.Add(item);
            item.ItemSize = TileItemSize.Large;
            item.AllowSelectAnimation = false;
            if(item is TemplatedItem)
                (item as TemplatedItem).ItemTemplateOwner = fEditingObject;
        }
        void InitTableEditor() {
            fTableEditor = new TileItemTableLayoutEditorControl();
            // The tile control becomes the content of the table editor, which is docked into
            // panel3.
            TableEditor.AddContentControl(fTileControl);
            TableEditor.Dock = DockStyle.Fill;
            TableEditor.Parent = panel3;
            TableEditor.LookAndFeel.UseDefaultLookAndFeel = false;
            TableEditor.LookAndFeel.SkinName = LookAndFeel.ActiveSkinName;
        }
        void InitControls() {
            PopulateMembers();
            PopulateTemplates();
            fPropGrid = new DXPropertyGridEx();
            PropertyGrid.Dock = DockStyle.Fill;
            // The property grid uses the owner control's site, so it works with the same service
            // provider as the designer.
            PropertyGrid.Site = fEditingObject.OwnerControl.Site;
            PropertyGrid.Parent = panel5;
            // The combo box and save buttons are moved into the table editor's top panel.
            panelTemplateUI.Parent = TableEditor.panelTop;
        }
        /// <summary>
        /// With no templates, the element and column groups and their splitters are hidden and the
        /// empty-state panel with its create link is brought to front.
        /// </summary>
        void UpdateEmptyPanel() {
            if(SampleTemplates.Count > 0) {
                panelEmptyTemplates.Visible = false;
                lcgElements.Visibility = LayoutVisibility.Always;
                lcgColumns.Visibility = LayoutVisibility.Always;
                splitterItem1.Visibility = LayoutVisibility.Always;
                splitterItem2.Visibility = LayoutVisibility.Always;
            } else {
                panelEmptyTemplates.Visible = true;
                panelEmptyTemplates.BringToFront();
                lcgColumns.Visibility = LayoutVisibility.Never;
                lcgElements.Visibility = LayoutVisibility.Never;
                splitterItem1.Visibility = LayoutVisibility.Never;
                splitterItem2.Visibility = LayoutVisibility.Never;
                if(fDebugging)
                    labelEmptyTemplates.Text = "Item Templates cannot be modified while debugging.";
            }
        }
        void MoveElementUp() {
            UpdateElementsPos(-1);
        }
        void MoveElementDown() {
            UpdateElementsPos(1);
        }
        /// <summary>
        /// Moves the selected element one place, keeping anchor references consistent. The target
        /// index is clamped to the list, so moving the first element up or the last one down gives
        /// newPos == itemPos and returns. Anchors are collected before the move, then rewritten:
        /// elements anchored to the moved element follow it to newPos, and elements anchored to the
        /// displaced one get itemPos. Example: moving element 2 up turns anchors of 2 into 1 and
        /// anchors of 1 into 2.
        /// </summary>
        void UpdateElementsPos(int delta) {
            if(Template == null || ElementsList.SelectedValue == null) return;
            TileItemElement sel = (ElementsList.SelectedValue as ElementWrapper).Element;
            int itemPos = Template.Elements.IndexOf(sel);
            int newPos = itemPos + delta;
            newPos = Math.Max(0, newPos);
            newPos = Math.Min(newPos, Template.Elements.Count - 1);
            if(newPos == itemPos) return;
            List<TileItemElement> newReferences = new List<TileItemElement>();
            List<TileItemElement> oldReferences = new List<TileItemElement>();
            CollectReferencedElements(Template.Elements, itemPos, newReferences);
            CollectReferencedElements(Template.Elements, newPos, oldReferences);
            Template.Elements.RemoveAt(itemPos);
            Template.Elements.Insert(newPos, sel);
            UpdateAnchorIndexes(Template.Elements, itemPos, newPos, newReferences, oldReferences);
            PopulateElements(Template.Elements);
            ElementsList.SelectedIndex = Template.Elements.IndexOf(sel);
            OnTemplateChanged();
        }
        /// <summary>
        /// Adds to the list every element whose AnchorElementIndex equals index.
        /// </summary>
        void CollectReferencedElements(TileItemElementCollection elements, int index, List<TileItemElement> list) {
            foreach(TileItemElement item in elements) {
                if(item.AnchorElementIndex == index)
                    list.Add(item);
            }
        }
        /// <summary>
        /// An element is in at most one of the two lists, since each list was built from a
        /// different anchor index, so only one assignment applies to it.
        /// </summary>
        void UpdateAnchorIndexes(TileItemElementCollection elements, int oldIndex, int newIndex, List<TileItemElement> oldReferences, List<TileItemElement> newReferences) {
            foreach(TileItemElement item in elements) {
                if(newReferences.Contains(item))
                    item.AnchorElementIndex = oldIndex;
                if(oldReferences.Contains(item))
                    item.AnchorElementIndex = newIndex;
            }
        }
        /// <summary>
        /// index -1 appends the element; any other value inserts it at that position. An element
        /// without a field name gets a generated caption such as element1.
        /// </summary>
        void AddNewElement(string fieldName, int index = -1) {
            if(!CanAddColumnElement) return;
            var newElement = new TemplatedItemElement();
            newElement.FieldName = fieldName;
            if(String.IsNullOrEmpty(fieldName))
                newElement.Text = GetElementText();
            newElement.TextAlignment = TileItemContentAlignment.MiddleCenter;
            newElement.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            newElement.ImageScaleMode = TileItemImageScaleMode.ZoomInside;
            // Cell placement is chosen before the element is added, so SetDefaultTablePosition
            // sees the element count before this one.
            SetDefaultTablePosition(newElement);
            AddAndSelectElement(newElement, index);
            OnTemplateChanged();
        }
        void SubsribeKeyDown() {
            this.KeyDown += new KeyEventHandler(ItemTemplatesEditorForm_KeyDown);
        }
        void UnSubsribeKeyDown() {
            this.KeyDown -= new KeyEventHandler(ItemTemplatesEditorForm_KeyDown);
        }
        void Subscribe() {
            ElementsList.SelectedValueChanged += new EventHandler(ElementsList_SelectedValueChanged);
            TableEditor.TableChanged += new EventHandler(TableEditor_TableChanged);
            TableEditor.AfterTableReset += new EventHandler(TableEditor_AfterTableReset);
            ItemResizeHelper.ItemSizeChanged += new EventHandler(ItemResizeHelper_ItemSizeChanged);
            MembersList.MouseDown += new MouseEventHandler(MembersList_MouseDown);
            MembersList.MouseMove += new MouseEventHandler(MembersList_MouseMove);
            ViewControl.DragOver += new DragEventHandler(ViewControl_DragOver);
            ViewControl.DragDrop += new DragEventHandler(ViewControl_DragDrop);
            ElementsList.DragOver += new DragEventHandler(ElementsList_DragOver);
            ElementsList.DragDrop += new DragEventHandler(ElementsList_DragDrop);
            MembersList.MouseDoubleClick += new MouseEventHandler(MembersList_MouseDoubleClick);
            wuiElements.ButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(wuiElements_ButtonClick);
            PropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyGrid_PropertyValueChanged);
            TemplatesList.EditValueChanging += TemplatesList_EditValueChanging;
            TemplatesList.SelectedIndexChanged += TemplatesList_SelectedIndexChanged;
            TemplatesList.Properties.ContextButtonClick += TemplatesList_ContextButtonClick;
            simpleButton1.Click += simpleButton1_Click;
            simpleButton2.Click += simpleButton2_Click;
            labelEmptyTemplates.HyperlinkClick += labelEmptyTemplates_HyperlinkClick;
        }
        /// <summary>
        /// Actions are chosen by button caption, so these strings must match the captions given in
        /// InitializeComponent.
        /// </summary>
        void wuiElements_ButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e) {
            switch(e.Button.Properties.Caption) {
                case "Add":
                    AddNewElement(null);
                    break;
                case "Remove":
                    RemoveSelectedElement();
                    break;
                case "Up":
                    MoveElementUp();
                    break;
                case "Down":
                    MoveElementDown();
                    break;
            }
        }
        void MembersList_MouseDoubleClick(object sender, MouseEventArgs e) {
            ColumnWrapper columnWrapper = MembersList.SelectedItem as ColumnWrapper;
            if(columnWrapper == null)
                return;
            // Double-clicking a column adds an element bound to that column's name.
            AddNewElement(columnWrapper.Column.Name);
        }
        void labelEmptyTemplates_HyperlinkClick(object sender, HyperlinkClickEventArgs e) {
            CreateFirstTemplate();
        }
        void simpleButton2_Click(object sender, EventArgs e) {
            SaveTemplateAs();
        }
        void simpleButton1_Click(object sender, EventArgs e) {
            SaveTemplateChanges();
        }
        /// <summary>
        /// Handlers are attached to the current template's core; UnSubscribeTemplateItem must
        /// detach them before another template's core replaces it.
        /// </summary>
        void SubscribeTemplateItem() {
            ElementsDesigner.SelectedElementChanged += new EventHandler(ElementsDesigner_SelectedElementChanged);
            ElementsDesigner.ElementDrop += new EventHandler(ElementsDesigner_ElementDrop);
            TableOwner.SelectedChanged += new EventHandler(TableOwner_SelectedChanged);
            TableOwner.SplitterDrop += new EventHandler(TableOwner_SplitterDrop);
        }
        void UnSubscribeTemplateItem() {
            if(ElementsDesigner != null) {
                ElementsDesigner.SelectedElementChanged -= new EventHandler(ElementsDesigner_SelectedElementChanged);
                ElementsDesigner.ElementDrop -= new EventHandler(ElementsDesigner_ElementDrop);
            }
            if(TableOwner != null) {
                TableOwner.SelectedChanged -= new EventHandler(TableOwner_SelectedChanged);
                TableOwner.SplitterDrop -= new EventHandler(TableOwner_SplitterDrop);
            }
        }
        /// <summary>
        /// Fills the members list once from the owner's data columns, wrapping each one in a
        /// ColumnWrapper.
        /// </summary>
        public void PopulateMembers() {
            if(fEditingObject == null)
                return;
            foreach(DataColumnInfo member in fEditingObject.Columns)
                MembersList.Items.Add(new ColumnWrapper(member));
        }
        /// <summary>
        /// Rebuilds the elements list from the collection, so list positions match element indexes.
        /// </summary>
        public void PopulateElements(TileItemElementCollection inputElements) {
            ElementsList.Items.Clear();
            foreach(TileItemElement item in inputElements)
                ElementsList.Items.Add(new ElementWrapper(item));
        }
        /// <summary>
        /// Each TemplateInfo holds its template's position in SampleTemplates, so the list must be
        /// rebuilt whenever that collection gains or loses items.
        /// </summary>
        public void PopulateTemplates() {
            TemplatesList.Properties.Items.Clear();
            for(int i = 0; i < SampleTemplates.Count; i++) {
                TemplatesList.Properties.Items.Add(new TemplateInfo(SampleTemplates[i].Name, i));
            }
        }
        /// <summary>
        /// A copy drag starts only while the left button is held and the pointer has moved beyond
        /// the system drag size on either axis from the recorded press point.
        /// </summary>
        void MembersList_MouseMove(object sender, MouseEventArgs e) {
            ListBoxControl list = sender as ListBoxControl;
            Size dragSize = SystemInformation.DragSize;
            if(e.Button == MouseButtons.Left && p != Point.Empty) {
                if(Math.Abs(e.X - p.X) > dragSize.Width || Math.Abs(e.Y - p.Y) > dragSize.Height) {
                    list.DoDragDrop(sender, DragDropEffects.Copy);
                }
            }
        }
        void MembersList_MouseDown(object sender, MouseEventArgs e) {
            ListBoxControl list = sender as ListBoxControl;
            p = new Point(e.X, e.Y);
            int index = list.IndexFromPoint(p);
            if(index == -1) {
                p = Point.Empty;
            }
        }
        /// <summary>
        /// The drop index comes from the point under the cursor; dropping below the last item
        /// yields -1, which appends. The column comes from the members list's current selection,
        /// not from the drag data.
        /// </summary>
        void ElementsList_DragDrop(object sender, DragEventArgs e) {
            ListBoxControl list = sender as ListBoxControl;
            int index = list.IndexFromPoint(list.PointToClient(new Point(e.X, e.Y)));
            DataColumnInfo columnWrapper = (MembersList.SelectedItem as ColumnWrapper).Column;
            AddNewElement(columnWrapper.Name, index);
        }
        /// <summary>
        /// Without a template the effect is left unchanged, so the list does not accept the drop.
        /// </summary>
        void ElementsList_DragOver(object sender, DragEventArgs e) {
            if(CanAddColumnElement)
                e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Dropping on a table cell places the new element in that cell with centred content;
        /// dropping elsewhere leaves the element's own default position and alignment.
        /// </summary>
        void ViewControl_DragDrop(object sender, DragEventArgs e) {
            Point point = ViewControl.PointToClient(new Point(e.X, e.Y));
            ITileControl control = ViewControl;
            TableCell cell = control.ViewInfo.ElementDragDropController.GetTableCellByPoint(point);
            DataColumnInfo column = (MembersList.SelectedItem as ColumnWrapper).Column;
            var newElement = new TemplatedItemElement();
            newElement.FieldName = column.Name;
            if(cell != null) {
                newElement.RowIndex = cell.Row;
                newElement.ColumnIndex = cell.Column;
                newElement.TextAlignment = TileItemContentAlignment.MiddleCenter;
                newElement.ImageAlignment = TileItemContentAlignment.MiddleCenter;
                newElement.ImageScaleMode = TileItemImageScaleMode.ZoomInside;
            }
            AddAndSelectElement(newElement);
            OnTemplateChanged();
        }
        /// <summary>
        /// The drag point is set only for the synchronous Refresh, so the preview paints its drop
        /// feedback, and is cleared at once so later paints do not show it.
        /// </summary>
        void ViewControl_DragOver(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.Copy;
            Point point = ViewControl.PointToClient(new Point(e.X, e.Y));
            ITileControl control = ViewControl;
            control.ViewInfo.ElementDragDropController.ExternalDragPoint = point;
            control.OnPropertiesChanged();
            control.Control.Refresh();
            control.ViewInfo.ElementDragDropController.ExternalDragPoint = Point.Empty;
        }
        void SetSelectedObject(object obj) {
            PropertyGrid.SelectedObject = obj;
        }
        /// <summary>
        /// Pushes the list selection to the property grid and to the elements designer in the
        /// preview.
        /// </summary>
        void ElementsList_SelectedValueChanged(object sender, EventArgs e) {
            if(ElementsList.SelectedValue == null)
                return;
            ElementWrapper item = ElementsList.SelectedValue as ElementWrapper;
            TileItemElement element = item.Element;
            SetSelectedObject(element);
            ElementsDesigner.SelectedElement = element;
        }
        /// <summary>
        /// Mirrors the designer's selection in the list; selecting an element clears any selected
        /// table cells so the grid shows the element rather than a cell.
        /// </summary>
        void ElementsDesigner_SelectedElementChanged(object sender, EventArgs e) {
            TemplatedItemElement element = ElementsDesigner.SelectedElement as TemplatedItemElement;
            if(element != null) {
                TableOwner.SelectedCells.Clear();
                foreach(ElementWrapper item in ElementsList.Items) {
                    if(item.Element == element) {
                        ElementsList.SelectedValue = item;
                        break;
                    }
                }
            }
            else {
                ElementsList.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Shows the first selected cell's column and row definitions in the property grid; a
        /// definition is null when the table has no columns or no rows.
        /// </summary>
        void TableOwner_SelectedChanged(object sender, EventArgs e) {
            if(TableOwner.SelectedCells.Count == 0)
                return;
            var cell = TableOwner.SelectedCells[0];
            var columnDefinition = TableOwner.Columns.Count > 0 ? TableOwner.Columns[cell.Column] : null;
            TableRowDefinition rowDefinition = TableOwner.Rows.Count > 0 ? TableOwner.Rows[cell.Row] : null;
            ElementsList.SelectedIndex = -1;
            SetSelectedObject(new CellWrapper(columnDefinition, rowDefinition));
            PropertyGrid.ExpandAllGridItems();
        }
        /// <summary>
        /// Selecting through the designer raises SelectedElementChanged, which also selects the new
        /// element in the list.
        /// </summary>
        void AddAndSelectElement(TemplatedItemElement newElement, int index = -1) {
            if(index == -1)
                Template.Elements.Add(newElement);
            else
                Template.Elements.Insert(index, newElement);
            PopulateElements(Template.Elements);
            ElementsDesigner.SelectedElement = newElement;
        }
        void ItemResizeHelper_ItemSizeChanged(object sender, EventArgs e) {
            OnTemplateChanged();
        }
        /// <summary>
        /// After a table reset, a 3x3 table is added if the template is now empty, then the regular
        /// table-changed handling runs.
        /// </summary>
        void TableEditor_AfterTableReset(object sender, EventArgs e) {
            AddDefaultTable();
            TableEditor_TableChanged(this, EventArgs.Empty);
        }
        void TableEditor_TableChanged(object sender, EventArgs e) {
            PropertyGrid.Refresh();
            // The list is rebuilt only when its count differs from the template's, which happens
            // when the table editor added or removed elements.
            if(Template.Elements.Count != ElementsList.Items.Count)
                PopulateElements(Template.Elements);
            OnTemplateChanged();
        }
        void TableOwner_SplitterDrop(object sender, EventArgs e) {
            PropertyGrid.Refresh();
            OnTemplateChanged();
        }
        void ElementsDesigner_ElementDrop(object sender, EventArgs e) {
            PropertyGrid.Refresh();
            OnTemplateChanged();
        }
        void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
            OnTemplateChanged();
        }
        /// <summary>
        /// Marks the current template modified inside Begin/EndUpdate so the combo box refreshes
        /// the item's display; the flag drives the save prompts.
        /// </summary>
        protected virtual void OnTemplateChanged() {
            if(TemplateInfo != null) {
                TemplatesList.Properties.BeginUpdate();
                TemplateInfo.SetModified();
                TemplatesList.Properties.EndUpdate();
            }
        }
        /// <summary>
        /// Returns the first free caption in the series element1, element2, and so on. Example:
        /// with element1 and element2 present it returns element3. It checks the elements list, so
        /// the list must reflect Template.Elements.
        /// </summary>
        string GetElementText() {
            string result = "element";
            int index = 1;
            while(true) {
                string newText = result + index;
                if(!IsElementExist(newText)) return newText;
                index++;
            }
        }
        bool IsElementExist(string text) {
            foreach(ElementWrapper item in ElementsList.Items) {
                TileItemElement element = item.Element;
                if(string.Equals(element.Text, text))
                    return true;
            }
            return false;
        }
        void ItemTemplatesEditorForm_KeyDown(object sender, KeyEventArgs e) {
            Keys code = e.KeyData;
            // Delete removes an element only when the layout control has focus and the property
            // grid does not, so Delete still edits text inside the grid.
            if(code == FKeysDelete && this.ActiveControl == layoutControl1 && layoutControl1.ActiveControl != PropertyGrid) {
                RemoveSelectedElement();
            }
        }
        /// <summary>
        /// After removal the selection moves to the element now at the old index, clamped to the
        /// last one. Example: removing index 2 of 3 leaves 2 elements and selects index 1. Removing
        /// the only element gives index 0 but selects nothing, since the list is empty.
        /// </summary>
        void RemoveSelectedElement() {
            if(ElementsList.SelectedValue == null)
                return;
            TileItemElement element = (ElementsList.SelectedValue as ElementWrapper).Element;
            int index = Template.Elements.IndexOf(element);
            Template.Elements.Remove(element);
            index = Math.Max(0, Math.Min(Template.Elements.Count - 1, index));
            PopulateElements(Template.Elements);
            if(ElementsList.Items.Count > 0)
                ElementsDesigner.SelectedElement = Template.Elements[index];
            OnTemplateChanged();
        }
        /// <summary>
        /// Without rows or columns the element keeps its defaults. A selected cell takes priority;
        /// otherwise the first four elements go to the corners in order top-left, bottom-left,
        /// bottom-right, top-right, and later ones keep their default position. Example: in the 3x3
        /// default table the second element goes to row 2, column 0.
        /// </summary>
        void SetDefaultTablePosition(TemplatedItemElement newElement) {
            if(Template.Rows.Count == 0 || Template.Columns.Count == 0) return;
            newElement.TextAlignment = TileItemContentAlignment.MiddleCenter;
            newElement.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            newElement.ImageScaleMode = TileItemImageScaleMode.ZoomInside;
            if(TableOwner.SelectedCells.Count > 0) {
                newElement.RowIndex = TableOwner.SelectedCells[0].Row;
                newElement.ColumnIndex = TableOwner.SelectedCells[0].Column;
                return;
            }
            switch(Template.Elements.Count) {
                case 0:
                    newElement.RowIndex = 0;
                    newElement.ColumnIndex = 0;
                    break;
                case 1:
                    newElement.RowIndex = Template.Rows.Count - 1;
                    newElement.ColumnIndex = 0;
                    break;
                case 2:
                    newElement.RowIndex = Template.Rows.Count - 1;
                    newElement.ColumnIndex = Template.Columns.Count - 1;
                    break;
                case 3:
                    newElement.RowIndex = 0;
                    newElement.ColumnIndex = Template.Columns.Count - 1;
                    break;
            }
        }
        /// <summary>
        /// Only a completely empty template gets the default table of 3 rows and 3 columns; any
        /// element, row, column or span leaves it untouched.
        /// </summary>
        void AddDefaultTable() {
            if(Template.Elements.Count > 0 || Template.Rows.Count > 0 || Template.Columns.Count > 0 || Template.Spans.Count > 0) return;
            for(int i = 0; i < 3; i++) {
                Template.Rows.Add(new TableRowDefinition());
                Template.Columns.Add(new TableColumnDefinition());
            }
        }
        /// <summary>
        /// Whether the deleted template was current is captured first. Deleting updates the owner
        /// at once, then the combo is rebuilt so indexes match again. Example: deleting the current
        /// template at index 2 of 3 selects index 1.
        /// </summary>
        void DeleteTemplate(TemplateInfo templateInfo) {
            bool current = templateInfo == TemplateInfo;
            templateInfo.ResetModified();
            int index = templateInfo.Index;
            SampleTemplates.RemoveAt(index);
            SaveTemplates();
            PopulateTemplates();
            UpdateEmptyPanel();
            if(current)
                TemplatesList.SelectedIndex = Math.Max(0, Math.Min(TemplatesList.Properties.Items.Count - 1, index));
            if(SampleTemplates.Count == 0) ElementsList.Items.Clear();
        }
        /// <summary>
        /// Reports the component as changed, with no member, so the designer host picks up the new
        /// templates or item size; nothing happens for an unsited component.
        /// </summary>
        void FireChanged(Component component) {
            if(component == null || component.Site == null)
                return;
            System.ComponentModel.Design.IComponentChangeService changeService = component.Site.GetService(
                typeof(System.ComponentModel.Design.IComponentChangeService)) as System.ComponentModel.Design.IComponentChangeService;
            if(changeService != null) {
                changeService.OnComponentChanged(component, null, null, null);
            }
        }
        /// <summary>
        /// Runs before the selection moves away from a modified template. Yes saves; No reloads
        /// every template from the owner, discarding all unsaved edits in the working copy.
        /// </summary>
        void TemplatesList_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            if(TemplateInfo != null && TemplateInfo.IsModified) {
                if(ShowSaveTemplateDialog() == DialogResult.Yes)
                    SaveTemplateChanges();
                else
                    CancelTemplateChanges();
            }
        }
        /// <summary>
        /// A negative index clears the current template; otherwise the TemplateInfo's stored index
        /// locates the template in SampleTemplates.
        /// </summary>
        void TemplatesList_SelectedIndexChanged(object sender, EventArgs e) {
            if(TemplatesList.SelectedIndex < 0) {
                TemplateInfo = null;
                Template = null;
                return;
            }
            TemplateInfo = TemplatesList.Properties.Items[TemplatesList.SelectedIndex] as TemplateInfo;
            Template = SampleTemplates[TemplateInfo.Index];
            UpdateEditingTemplate();
        }
        void TemplatesList_ContextButtonClick(object sender, DevExpress.Utils.ContextItemClickEventArgs e) {
            var templateInfo = e.DataItem as TemplateInfo;
            if(templateInfo == null) return;
            if(ShowDeleteTemplateDialog() != DialogResult.Yes) return;
            DeleteTemplate(templateInfo);
        }
        /// <summary>
        /// The previous core's handlers are detached and its table edit mode turned off before the
        /// new core takes over as preview item, elements designer and table owner, so events from
        /// the old template no longer reach this form.
        /// </summary>
        void UpdateEditingTemplate() {
            if(TemplateInfo == null) return;
            UnSubscribeTemplateItem();
            if(TableOwner != null)
                TableOwner.IsTableEditMode = false;
            SetViewItem(Template.TemplateCore);
            fElementsDesigner = Template.TemplateCore;
            fTableOwner = Template.TemplateCore;
            SubscribeTemplateItem();
            TableOwner.IsTableEditMode = true;
            TableEditor.SetTableOwner(Template.TemplateCore);
            PopulateElements(Template.Elements);
            AddDefaultTable();
        }
        /// <summary>
        /// Creates and stores a first template, selects it, which loads it with the default 3x3
        /// table, and then adds an element for the owner's display member.
        /// </summary>
        void CreateFirstTemplate() {
            string name = XtraInputBox.Show(this, "Template Name:", "Create New Template", "template1");
            if(string.IsNullOrEmpty(name))
                return;
            var newTemplate = new ItemTemplateBase();
            SampleTemplates.Add(newTemplate);
            newTemplate.Name = name;
            SaveTemplates();
            PopulateTemplates();
            UpdateEmptyPanel();
            TemplatesList.SelectedIndex = TemplatesList.Properties.Items.Count - 1;
            SetupFirstTemplate();
        }
        /// <summary>
        /// The element for the display member is placed in row 1, column 1, the centre of the
        /// default 3x3 table, and the owner is updated again.
        /// </summary>
        void SetupFirstTemplate() {
            string member = GetDefaultMember();
            if(!String.IsNullOrEmpty(member)) {
                AddNewElement(member);
                Template.Elements[0].RowIndex = 1;
                Template.Elements[0].ColumnIndex = 1;
                SaveTemplates();
            }
        }
        /// <summary>
        /// Reads a string property named DisplayMember from the owner control by reflection;
        /// returns null when that property is absent or not a string.
        /// </summary>
        string GetDefaultMember() {
            if(fEditingObject != null && fEditingObject.OwnerControl != null) {
                var property = fEditingObject.OwnerControl.GetType().GetProperty("DisplayMember");
                if(property != null) {
                    string value = property.GetValue(fEditingObject.OwnerControl, null) as string;
                    return value;
                }
            }
            return null;
        }
        /// <summary>
        /// Copies the current template under a new name, proposing templateN where N is one more
        /// than the template count, and selects the copy. An empty or cancelled name creates
        /// nothing.
        /// </summary>
        void SaveTemplateAs() {
            if(TemplateInfo == null) return;
            int count = SampleTemplates.Count + 1;
            string proposedName = string.Format("template{0}", count);
            string name = XtraInputBox.Show(this, "Template Name:", "Save Template As", proposedName);
            if(string.IsNullOrEmpty(name)) return;
            var newTemplate = new ItemTemplateBase();
            SampleTemplates.Add(newTemplate);
            newTemplate.Assign(Template);
            newTemplate.Name = name;
            SaveTemplates();
            PopulateTemplates();
            UpdateEmptyPanel();
            TemplatesList.SelectedIndex = TemplatesList.Properties.Items.Count - 1;
        }
        /// <summary>
        /// The templates are written to the owner even when no template is selected; the item size
        /// and modified flag are handled only for a current template.
        /// </summary>
        void SaveTemplateChanges() {
            SaveTemplates();
            if(TemplateInfo == null) return;
            SaveItemSize();
            TemplateResetModified();
        }
        void SaveItemSize() {
            if(fEditingObject == null || fTileControl == null) return;
            // Width comes from the large item width and height from the item size, the same pair
            // InitView reads from the owner.
            fEditingObject.ItemSize = new Size(((ITileControl)fTileControl).Properties.LargeItemWidth, fTileControl.ItemSize);
            FireChanged(fEditingObject.OwnerControl);
        }
        void CancelTemplateChanges() {
            if(TemplateInfo == null) return;
            SampleTemplates.Assign(fEditingObject.Templates);
            TemplateResetModified();
        }
        void TemplateResetModified() {
            TemplatesList.Properties.BeginUpdate();
            TemplateInfo.ResetModified();
            TemplatesList.Properties.EndUpdate();
        }
        void SaveTemplates() {
            if(fEditingObject != null) {
                fEditingObject.Templates.Assign(SampleTemplates);
                FireChanged(fEditingObject.OwnerControl);
            }
        }
        /// <summary>
        /// At close, only a Yes answer saves; anything else leaves the owner's templates as they
        /// were.
        /// </summary>
        void ProceedClosing() {
            if(TemplateInfo != null && TemplateInfo.IsModified)
                if(ShowSaveTemplateDialog() == DialogResult.Yes)
                    SaveTemplateChanges();
        }
        DialogResult ShowSaveTemplateDialog() {
            return XtraMessageBox.Show(this, "Do you want to save the template?",
                "Save Template", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        DialogResult ShowDeleteTemplateDialog() {
            return XtraMessageBox.Show(this, "Do you want to delete the template?",
                "Delete Template", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        }
        #region Designer generated code
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides this form's controls, the layout also adjusts btnsPanel, pnlBottom, pnlMainForm,
        /// pnlFrame and closeButton, which are declared outside this class.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.Utils.SimpleContextButton simpleContextButton1 = new DevExpress.Utils.SimpleContextButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemTemplatesEditorForm));
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions1 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions2 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions3 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions windowsUIButtonImageOptions4 = new DevExpress.XtraBars.Docking2010.WindowsUIButtonImageOptions();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelEmptyTemplates = new System.Windows.Forms.Panel();
            this.labelEmptyTemplates = new DevExpress.XtraEditors.LabelControl();
            this.panelTemplateUI = new System.Windows.Forms.Panel();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.cbTemplatesList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.listBoxElements = new DevExpress.XtraEditors.DesignerListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.wuiElements = new DevExpress.XtraBars.Docking2010.WindowsUIButtonPanel();
            this.listBoxColumns = new DevExpress.XtraEditors.DesignerListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgColumns = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgElements = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgPropertyGrid = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.btnsPanel)).BeginInit();
            this.btnsPanel.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlMainForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFrame)).BeginInit();
            this.pnlFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelEmptyTemplates.SuspendLayout();
            this.panelTemplateUI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTemplatesList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxElements)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPropertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // btnsPanel
            // 
            this.btnsPanel.Size = new System.Drawing.Size(821, 29);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 414);
            this.pnlBottom.Size = new System.Drawing.Size(945, 55);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(731, 0);
            this.closeButton.Size = new System.Drawing.Size(90, 29);
            // 
            // pnlFrame
            // 
            this.pnlFrame.Controls.Add(this.layoutControl1);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panel5);
            this.layoutControl1.Controls.Add(this.panel4);
            this.layoutControl1.Controls.Add(this.panel3);
            this.layoutControl1.Controls.Add(this.listBoxElements);
            this.layoutControl1.Controls.Add(this.panel2);
            this.layoutControl1.Controls.Add(this.listBoxColumns);
            this.layoutControl1.Controls.Add(this.panel1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControl1.Location = new System.Drawing.Point(24, 24);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(981, 216, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(897, 366);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(639, 26);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(256, 338);
            this.panel5.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(691, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(204, 20);
            this.panel4.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelEmptyTemplates);
            this.panel3.Controls.Add(this.panelTemplateUI);
            this.panel3.Location = new System.Drawing.Point(2, 112);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(621, 252);
            this.panel3.TabIndex = 8;
            // 
            // panelEmptyTemplates
            // 
            this.panelEmptyTemplates.Controls.Add(this.labelEmptyTemplates);
            this.panelEmptyTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEmptyTemplates.Location = new System.Drawing.Point(0, 44);
            this.panelEmptyTemplates.Name = "panelEmptyTemplates";
            this.panelEmptyTemplates.Padding = new System.Windows.Forms.Padding(50);
            this.panelEmptyTemplates.Size = new System.Drawing.Size(621, 208);
            this.panelEmptyTemplates.TabIndex = 1;
            // 
            // labelEmptyTemplates
            // 
            this.labelEmptyTemplates.AllowHtmlString = true;
            this.labelEmptyTemplates.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmptyTemplates.Appearance.Options.UseFont = true;
            this.labelEmptyTemplates.Appearance.Options.UseTextOptions = true;
            this.labelEmptyTemplates.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelEmptyTemplates.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelEmptyTemplates.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelEmptyTemplates.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelEmptyTemplates.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelEmptyTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEmptyTemplates.Location = new System.Drawing.Point(50, 50);
            this.labelEmptyTemplates.Name = "labelEmptyTemplates";
            this.labelEmptyTemplates.Size = new System.Drawing.Size(521, 108);
            this.labelEmptyTemplates.TabIndex = 0;
            this.labelEmptyTemplates.Text = "There are no item templates. Please <href>add a new template.</href>";
            // 
            // panelTemplateUI
            // 
            this.panelTemplateUI.Controls.Add(this.simpleButton2);
            this.panelTemplateUI.Controls.Add(this.simpleButton1);
            this.panelTemplateUI.Controls.Add(this.cbTemplatesList);
            this.panelTemplateUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTemplateUI.Location = new System.Drawing.Point(0, 0);
            this.panelTemplateUI.Name = "panelTemplateUI";
            this.panelTemplateUI.Size = new System.Drawing.Size(621, 44);
            this.panelTemplateUI.TabIndex = 0;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton2.ImageOptions.SvgImage = global::DevExpress.XtraEditors.Design.Properties.Resources.Save_As;
            this.simpleButton2.Location = new System.Drawing.Point(588, 0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(30, 30);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.ToolTip = "Save the template with a different name";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.ImageOptions.SvgImage = global::DevExpress.XtraEditors.Design.Properties.Resources.Save_Template;
            this.simpleButton1.Location = new System.Drawing.Point(552, 0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(30, 30);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.ToolTip = "Save template changes";
            // 
            // cbTemplatesList
            // 
            this.cbTemplatesList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTemplatesList.Location = new System.Drawing.Point(381, 0);
            this.cbTemplatesList.Name = "cbTemplatesList";
            this.cbTemplatesList.Properties.AutoHeight = false;
            this.cbTemplatesList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            simpleContextButton1.Id = new System.Guid("a8f8b0e6-b03d-4169-8128-e30675d10ae5");
            simpleContextButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            simpleContextButton1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleContextButton1.Name = "SimpleContextButton";
            simpleContextButton1.Visibility = DevExpress.Utils.ContextItemVisibility.Auto;
            this.cbTemplatesList.Properties.ContextButtons.Add(simpleContextButton1);
            this.cbTemplatesList.Properties.DropDownItemHeight = 30;
            this.cbTemplatesList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbTemplatesList.Size = new System.Drawing.Size(165, 30);
            this.cbTemplatesList.TabIndex = 0;
            // 
            // listBoxElements
            // 
            this.listBoxElements.AllowDrop = true;
            this.listBoxElements.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxElements.ItemHeight = 25;
            this.listBoxElements.Location = new System.Drawing.Point(312, 26);
            this.listBoxElements.Name = "listBoxElements";
            this.listBoxElements.ShowFocusRect = false;
            this.listBoxElements.Size = new System.Drawing.Size(311, 70);
            this.listBoxElements.StyleController = this.layoutControl1;
            this.listBoxElements.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.wuiElements);
            this.panel2.Location = new System.Drawing.Point(364, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(259, 20);
            this.panel2.TabIndex = 6;
            // 
            // wuiElements
            // 
            this.wuiElements.AllowGlyphSkinning = false;
            windowsUIButtonImageOptions1.SvgImage = global::DevExpress.XtraEditors.Design.Properties.Resources.Add;
            windowsUIButtonImageOptions2.SvgImage = global::DevExpress.XtraEditors.Design.Properties.Resources.Remove;
            windowsUIButtonImageOptions3.SvgImage = global::DevExpress.XtraEditors.Design.Properties.Resources.Up;
            windowsUIButtonImageOptions4.SvgImage = global::DevExpress.XtraEditors.Design.Properties.Resources.Down;
            this.wuiElements.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Add", false, windowsUIButtonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Add a new element", -1, true, null, true, false, true, null, -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Remove", false, windowsUIButtonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Remove the selected element", -1, true, null, true, false, true, null, -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Up", false, windowsUIButtonImageOptions3, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Move toward beginning", -1, true, null, true, false, true, null, -1, false),
            new DevExpress.XtraBars.Docking2010.WindowsUIButton("Down", false, windowsUIButtonImageOptions4, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Move toward end", -1, true, null, true, false, true, null, -1, false)});
            this.wuiElements.ContentAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.wuiElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wuiElements.Location = new System.Drawing.Point(0, 0);
            this.wuiElements.Name = "wuiElements";
            this.wuiElements.Size = new System.Drawing.Size(259, 20);
            this.wuiElements.TabIndex = 0;
            this.wuiElements.Text = "windowsUIButtonPanel1";
            this.wuiElements.UseButtonBackgroundImages = false;
            // 
            // listBoxColumns
            // 
            this.listBoxColumns.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxColumns.ItemHeight = 25;
            this.listBoxColumns.Location = new System.Drawing.Point(2, 26);
            this.listBoxColumns.Name = "listBoxColumns";
            this.listBoxColumns.ShowFocusRect = false;
            this.listBoxColumns.Size = new System.Drawing.Size(294, 70);
            this.listBoxColumns.StyleController = this.layoutControl1;
            this.listBoxColumns.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(54, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(242, 20);
            this.panel1.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(877, 346);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgColumns,
            this.lcgElements,
            this.layoutControlItem6,
            this.lcgPropertyGrid,
            this.splitterItem1,
            this.splitterItem2,
            this.splitterItem3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(897, 366);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgColumns
            // 
            this.lcgColumns.GroupBordersVisible = false;
            this.lcgColumns.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.lcgColumns.Location = new System.Drawing.Point(0, 0);
            this.lcgColumns.Name = "lcgColumns";
            this.lcgColumns.Size = new System.Drawing.Size(298, 98);
            this.lcgColumns.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.listBoxColumns;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(298, 74);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panel1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(298, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Columns";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(49, 13);
            // 
            // lcgElements
            // 
            this.lcgElements.GroupBordersVisible = false;
            this.lcgElements.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4});
            this.lcgElements.Location = new System.Drawing.Point(310, 0);
            this.lcgElements.Name = "lcgElements";
            this.lcgElements.Size = new System.Drawing.Size(315, 98);
            this.lcgElements.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.listBoxElements;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(315, 74);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panel2;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(315, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Elements";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(49, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.panel3;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(625, 256);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // lcgPropertyGrid
            // 
            this.lcgPropertyGrid.GroupBordersVisible = false;
            this.lcgPropertyGrid.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.lcgPropertyGrid.Location = new System.Drawing.Point(637, 0);
            this.lcgPropertyGrid.Name = "lcgPropertyGrid";
            this.lcgPropertyGrid.Size = new System.Drawing.Size(260, 366);
            this.lcgPropertyGrid.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.panel4;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Properties";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(49, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.panel5;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(260, 342);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(298, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(12, 98);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(0, 98);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(625, 12);
            // 
            // splitterItem3
            // 
            this.splitterItem3.AllowHotTrack = true;
            this.splitterItem3.Location = new System.Drawing.Point(625, 0);
            this.splitterItem3.Name = "splitterItem3";
            this.splitterItem3.Size = new System.Drawing.Size(12, 366);
            // 
            // ItemTemplatesEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 469);
            this.LookAndFeel.SkinName = "Visual Studio 2013 Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ItemTemplatesEditorForm";
            this.Text = "Item Template Editor";
            this.Controls.SetChildIndex(this.pnlMainForm, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnsPanel)).EndInit();
            this.btnsPanel.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlMainForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFrame)).EndInit();
            this.pnlFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelEmptyTemplates.ResumeLayout(false);
            this.panelTemplateUI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbTemplatesList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxElements)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgElements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPropertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private DesignerListBox listBoxElements;
        private System.Windows.Forms.Panel panel2;
        private DesignerListBox listBoxColumns;
        private System.Windows.Forms.Panel panel1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup lcgColumns;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlGroup lcgElements;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.Panel panel3;
        private LayoutControlItem layoutControlItem6;
        private Panel panel5;
        private Panel panel4;
        private LayoutControlGroup lcgPropertyGrid;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private SplitterItem splitterItem1;
        private SplitterItem splitterItem2;
        private SplitterItem splitterItem3;
        private Panel panelTemplateUI;
        private ComboBoxEdit cbTemplatesList;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton1;
        private Panel panelEmptyTemplates;
        private LabelControl labelEmptyTemplates;
        private DevExpress.XtraBars.Docking2010.WindowsUIButtonPanel wuiElements;

    }
}
