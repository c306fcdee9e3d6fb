/*
 * Paints the context-button preview control. The painter fills the control with the skin's Control
 * color and then draws the control's context items on top through a collection painter. The view
 * info's content rectangle and border rectangle both equal the full bounds. A preview-specific
 * collection view info is created once from the owner's items and options, and it is refreshed on
 * every view-info calculation. That collection view info takes its live-preview flag from the
 * owning preview control.
 */
namespace DevExpress.XtraEditors.Design {
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Paint;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;

    public class ContextButtonsPreviewControlPainter : BaseControlPainter {
        private ContextItemCollectionPainter contextButtonsPainter;
        public override void Draw(ControlGraphicsInfoArgs info) {
            // The background fill comes after base.Draw, and the context items are drawn last so
            // that they appear above it.
            base.Draw(info);
            DrawBackground(info);
            ContextButtonsPreviewControlViewInfo vi = (ContextButtonsPreviewControlViewInfo)info.ViewInfo;
            ContextButtonsPainter.Draw(new ContextItemCollectionInfoArgs(vi.ContextItemsViewInfo, info.Cache, info.Bounds));
        }
        private void DrawBackground(ControlGraphicsInfoArgs info) {
            Brush bReturn = info.Cache.GetSolidBrush(CommonSkins.GetSkin(info.ViewInfo.LookAndFeel.ActiveLookAndFeel).GetSystemColor(SystemColors.Control));
            info.Graphics.FillRectangle(bReturn, info.ViewInfo.Bounds);
        }
        /// <summary>
        /// Created on first use and reused for every later paint by this painter.
        /// </summary>
        ContextItemCollectionPainter ContextButtonsPainter {
            get {
                if(contextButtonsPainter == null)
                    contextButtonsPainter = new ContextItemCollectionPainter();
                return contextButtonsPainter;
            }
        }
    }
    public class ContextButtonsPreviewControlViewInfo : BaseStyleControlViewInfo {
        private PreviewContextItemCollectionViewInfo contextItemsViewInfo;               
        public ContextButtonsPreviewControlViewInfo(BaseStyleControl owner) : base(owner) { }        
        public override void CalcViewInfo(Graphics g) {
            base.CalcViewInfo(g);
            // The item layout is recalculated on every view-info pass, so item changes show up on
            // the next repaint.
            ContextItemsViewInfo.Refresh();
        }        
        /// <summary>
        /// No border inset is applied, so the items lay out across the whole control.
        /// </summary>
        public override Rectangle BorderRect {
            get { return ContentRect; }
        }
        protected override void CalcContentRect(Rectangle bounds) {
            fContentRect = bounds;
        }
        internal PreviewContextItemCollectionViewInfo ContextItemsViewInfo {
            get { 
                // Built once from the owner's ContextItems and Options. Later calls return the
                // same instance.
                if(this.contextItemsViewInfo == null)
                    this.contextItemsViewInfo = new PreviewContextItemCollectionViewInfo(this.PreviewOwner.ContextItems,
                        this.PreviewOwner.Options, this.PreviewOwner);
                return this.contextItemsViewInfo; 
            }
        }
        internal ContextButtonsPreviewControl PreviewOwner { get { return (ContextButtonsPreviewControl)this.Owner; } }
    }
    public class PreviewContextItemCollectionViewInfo : ContextItemCollectionViewInfo {
        public PreviewContextItemCollectionViewInfo(ContextItemCollection coll, ContextItemCollectionOptions options, ISupportContextItems owner) : base(coll, options, owner) { }
        protected override bool IsLivePreview {
            // Follows the owning preview control, whose flag is switched by the Live Preview check
            // box in the content control.
            get { return OwnerControl.IsLivePreview; }
        }
        protected internal new ContextButtonsPreviewControl OwnerControl { get { return base.OwnerControl as ContextButtonsPreviewControl; } }
    }
}
