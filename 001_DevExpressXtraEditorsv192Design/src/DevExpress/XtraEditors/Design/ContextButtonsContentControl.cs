/*
 * A designer pane that previews a ContextItemCollection while it is edited in a collection editor.
 * Add, remove and move notifications from the editor are mirrored onto the preview control's own
 * item list, and the preview is refreshed after each one. Selection changes are forwarded to the
 * preview so that the chosen items are shown. A check box toggles the preview's live mode. The
 * pane also reports a minimum size to the layout host, derived from the check box size.
 */
namespace DevExpress.XtraEditors.Design {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Design;
    using DevExpress.Utils;
    using DevExpress.Utils.Design;
    using DevExpress.Utils.Design.Internal;
    using DevExpress.Utils.Controls;

    public partial class ContextButtonsContentControl : XtraUserControl, IDXCollectionEditorPreviewControl, IXtraResizableControl {
        public ContextButtonsContentControl() {
            InitializeComponent();
            // Initializes the check box from the preview's current live-mode flag, so the two
            // agree before any user input.
            this.chLivePreview.Checked = this.previewControl.IsLivePreview;
        }

        void chShowItemsCheckedChanged(object sender, EventArgs e) {
            this.previewControl.IsLivePreview = chLivePreview.Checked;
        }

        public void AssignCollectionOptions(ContextItemCollection collection) {
            // A null collection is ignored. Otherwise the preview copies the collection's options
            // and follows its owner's right-to-left setting.
            if(collection == null) return;
            this.previewControl.Options.Assign(collection.Options);
            this.previewControl.UseRightToLeft = collection.Owner.IsRightToLeft;
        }

        public ContextItemCollection ContextItems {
            get { return this.previewControl.ContextItems; }
        }

        void IDXCollectionEditorPreviewControl.OnCollectionChanged(DevExpress.Utils.Design.Internal.CollectionChangedEventArgs args) {
            ContextItem item = args.Item as ContextItem;
            // Notifications about items that are not ContextItem instances are ignored.
            if(item == null) return;
            switch(args.Action) {
                case DevExpress.Utils.Design.Internal.CollectionAction.Add:
                    // Add skips items that are already present, and Remove skips items that are
                    // absent, so repeated notifications do not duplicate or fail.
                    if(!this.previewControl.ContextItems.Contains(item))
                        this.previewControl.ContextItems.Add(item);
                    this.previewControl.Refresh();
                    break;
                case DevExpress.Utils.Design.Internal.CollectionAction.Remove:
                    if(this.previewControl.ContextItems.Contains(item))
                        this.previewControl.ContextItems.Remove(item);
                    this.previewControl.Refresh();
                    break;
                case DevExpress.Utils.Design.Internal.CollectionAction.Move: {
                        ContextItem targetItem = args.TargetItem as ContextItem;
                        if(targetItem == null) break;
                        // The target index is taken before the item is removed, and the item is
                        // reinserted at that index. For example, with A,B,C, moving A onto C gives
                        // index 2, then B,C and finally B,C,A. Moving C onto A gives index 0 and
                        // then C,A,B.
                        int index = this.previewControl.ContextItems.IndexOf(targetItem);
                        this.previewControl.ContextItems.Remove(item);
                        this.previewControl.ContextItems.Insert(index, item);
                        this.previewControl.Refresh();
                    }
                    break;
            }
        }

        void IDXCollectionEditorPreviewControl.OnSelectedItemChanged(SelectedItemChangedEventArgs args) {
            this.previewControl.SetSelectedItems(args.SelectedItems.Cast<ContextItem>().ToList());
        }

        void IDXCollectionEditorPreviewControl.OnItemChanged(PropertyItemChangedEventArgs args) { }

        void IDXCollectionEditorPreviewControl.OnCollectionChanging(CollectionChangingEventArgs args) { }

        Control IDXCollectionEditorPreviewControl.Control { get { return this; } }

        /// <summary>
        /// The accessors discard handlers, so subscribers are never told that the size limits
        /// changed.
        /// </summary>
        event EventHandler IXtraResizableControl.Changed {
            add { }
            remove { }
        }

        bool IXtraResizableControl.IsCaptionVisible {
            get { return true; }
        }

        Size IXtraResizableControl.MaxSize {
            get { return new Size(0, 0); }
        }

        Size IXtraResizableControl.MinSize {
            get {
                // For example, a check box of 82 by 16 gives a minimum size of 248 by 136, because
                // the width never drops below 248.
                return new Size(Math.Max(248, chLivePreview.Width), 120 + chLivePreview.Size.Height);
            }
        }
    }
}
