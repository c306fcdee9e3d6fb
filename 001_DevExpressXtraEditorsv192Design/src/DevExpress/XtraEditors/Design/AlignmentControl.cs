/*
 * A drop-down picker for a ContextItemPanel value that draws five skinned button rectangles: Top,
 * Bottom, Left, Right and Center. AlignmentControl handles the mouse, AlignmentControlViewInfo
 * lays out the rectangles and hit-tests them, and AlignmentControlPainter draws each rectangle in
 * its state. Moving the mouse sets HotInfo, pressing the button records PressedPanel, and
 * releasing it commits the value. The value is committed only when the release happens over the
 * same panel that was pressed. After a commit the control asks the editor service to close the
 * drop-down, which ends the editing call that opened it.
 */
namespace DevExpress.XtraEditors.Design {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.Utils.Design;
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Extensions;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;

    public class AlignmentControl : BaseStyleControl {
        readonly IWindowsFormsEditorService edSvc;
        ContextItemPanel editValue;

        /// <summary>
        /// Chains to the parameterless constructor, which sets the value to Top. That value is then
        /// replaced by the one passed in, without going through the EditValue setter, so no layout
        /// pass runs yet.
        /// </summary>
        public AlignmentControl(IWindowsFormsEditorService edSvc, ContextItemPanel editValue) : this() {
            this.editValue = editValue;
            this.edSvc = edSvc;
            Size = DefaultEditSize;
            InitLookAndFeel();
        }

        void InitLookAndFeel() {
            // An empty name or "Auto" leaves the LookAndFeel untouched, so the control keeps its
            // inherited skin. Any other name is applied as the skin style.
            string skinName = UseDefaultSkin ? "DevExpress Design" : RegistryDesignerSkinHelper.SelectedDesignerSkinName;
            if(string.IsNullOrEmpty(skinName) || skinName == "Auto") return;
            LookAndFeel.SetSkinStyle(skinName);
        }

        public bool UseDefaultSkin => RegistryDesignerSkinHelper.CanUseDefaultControlDesignersSkin;

        public AlignmentControl() {
            editValue = ContextItemPanel.Top;
        }

        public ContextItemPanel EditValue {
            get {
                return editValue;
            }
            set {
                // Assigning the current value does nothing. Any other value triggers LayoutChanged
                // so the Selected highlight moves to the new panel.
                if(EditValue == value)
                    return;
                editValue = value;
                LayoutChanged();
            }
        }

        static Size DefaultEditSize = new Size(100, 90);

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // Hit info is recomputed and the control repainted on every move, because
            // GetPanelState reads HotInfo to draw the Hot state.
            ViewInfo.HotInfo = ViewInfo.CalcHitInfo(e.Location);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            // Records whichever panel is under the cursor at press time. This can be null when the
            // press lands in the gaps between panels.
            ViewInfo.PressedPanel = ViewInfo.HotInfo.Panel;
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            // A press on one panel followed by a release over a different panel, or outside all
            // panels, commits nothing. PressedPanel is cleared afterwards in every case.
            if (ViewInfo.PressedPanel != null && ViewInfo.PressedPanel == ViewInfo.HotInfo.Panel){
                EditValue = ViewInfo.PressedPanel.Value;
                // The service is null when the control is built with the parameterless
                // constructor. In that case the value changes but there is no drop-down to close.
                if(EdSvc != null)
                    EdSvc.CloseDropDown();
            }
            ViewInfo.PressedPanel = null;
            
        }

        protected override BaseControlPainter CreatePainter() {
            return new AlignmentControlPainter();
        }

        protected override BaseStyleControlViewInfo CreateViewInfo() {
            return new AlignmentControlViewInfo(this);
        }

        protected internal new AlignmentControlViewInfo ViewInfo { get { return base.ViewInfo as AlignmentControlViewInfo; } }
        protected internal IWindowsFormsEditorService EdSvc { get { return edSvc; } }
    }
    /// <summary>
    /// Holds the panel rectangles, the current hot hit info and the pressed panel, and decides
    /// which of Normal, Hot or Selected each panel is drawn with.
    /// </summary>
    public class AlignmentControlViewInfo : BaseStyleControlViewInfo {
        /// <summary>
        /// Thickness in pixels of the edge panels, and the margin kept between panels and between
        /// the panels and the bounds.
        /// </summary>
        static int panelWidth = 18;
        static int indent = 2;

        AlignmentControlHitInfo hotInfo;
        ContextItemPanel? pressedPanel;
        Dictionary<ContextItemPanel, Rectangle> panels;

        public AlignmentControlViewInfo(AlignmentControl owner) : base(owner) { }

        protected override void CalcRects() {
            base.CalcRects();
            CalcPanels();
        }

        void CalcPanels() {
            // The keys are copied into a list first because the loop writes new rectangles back
            // into the same dictionary while it iterates.
            foreach (var key in Panels.Keys.ToList())
            {
                var rect = Rectangle.Empty;
                // Each panel is computed from the same inset working rectangle. For example, Top
                // takes its first 18 pixels of height, and Bottom is moved down by rectInfo.Height
                // minus 18 so that its 18-pixel strip ends at the working rectangle's bottom edge.
                var rectInfo = Bounds.WithInflate(-indent, -indent);
                switch (key){
                    case ContextItemPanel.Bottom:
                        rect = rectInfo.WithOffset(0, rectInfo.Height - panelWidth).WithHeight(panelWidth);
                        break;
                    case ContextItemPanel.Top:
                        rect = rectInfo.WithHeight(panelWidth);
                        break;
                    case ContextItemPanel.Center:
                        rect = rectInfo.WithInflate(-panelWidth - indent, 0).WithHightInflate(panelWidth);
                        break;
                    case ContextItemPanel.Left:
                        // Left and Right are shrunk vertically by panelWidth plus indent so they
                        // fit between the Top and Bottom strips. They then keep an 18-pixel-wide
                        // strip at the left or right edge.
                        rect = rectInfo.WithInflate(0, -panelWidth - indent).WithWidth(panelWidth);
                        break;
                    case ContextItemPanel.Right:
                        rect = rectInfo.WithInflate(0, -panelWidth - indent).RightBoundRect(panelWidth);
                        break;
                }
                Panels[key] = rect;
            }
        }

        protected internal AlignmentControlHitInfo CalcHitInfo(Point point) {
            var hitInfo = new AlignmentControlHitInfo();
            hitInfo.HitPoint = point;
            // Returns the first panel, in dictionary order, whose rectangle contains the point.
            // When no panel contains it, the hit info is cleared, so both HitTest and Panel report
            // nothing.
            foreach (var item in Panels)
            {
                if (hitInfo.CheckHitTest(item.Value, AlignmentControlHitTest.Panel))
                {
                    hitInfo.Panel = item.Key;
                    return hitInfo;
                }
            }
            hitInfo.ClearHitInfo();
            return hitInfo;
        }

        protected virtual Dictionary<ContextItemPanel, Rectangle> CreatePanels() {
            var dic = new Dictionary<ContextItemPanel, Rectangle>();
            dic.Add(ContextItemPanel.Top, Rectangle.Empty);
            dic.Add(ContextItemPanel.Bottom, Rectangle.Empty);
            dic.Add(ContextItemPanel.Center, Rectangle.Empty);
            dic.Add(ContextItemPanel.Left, Rectangle.Empty);
            dic.Add(ContextItemPanel.Right, Rectangle.Empty);
            return dic;
        }

        /// <summary>
        /// Created on first access with all five keys and empty rectangles. CalcPanels fills in the
        /// real rectangles during CalcRects.
        /// </summary>
        protected internal Dictionary<ContextItemPanel, Rectangle> Panels {
            get {
                if(panels == null)
                    panels = CreatePanels();
                return panels;
            }
        }

        public ObjectState GetPanelState(ContextItemPanel panel) {
            // Selected wins over Hot, so hovering over the current value still draws it as
            // selected.
            if(OwnerControl.EditValue == panel) return ObjectState.Selected;
            if(hotInfo != null && hotInfo.Panel == panel) return ObjectState.Hot;
            return ObjectState.Normal;
        }

        public ContextItemPanel? PressedPanel {
            get { return pressedPanel; }
            set { pressedPanel = value; }
        }

        public AlignmentControlHitInfo HotInfo {
            get { return hotInfo; }
            set { hotInfo = value; }
        }
        protected internal new AlignmentControl OwnerControl { get { return base.OwnerControl as AlignmentControl; } }
    }
    /// <summary>
    /// Result of a single hit test. HitTest and Panel stay at their defaults until CheckHitTest
    /// succeeds or ClearHitInfo resets them.
    /// </summary>
    public class AlignmentControlHitInfo {
        Point hitPoint = Point.Empty;

        public Point HitPoint { get { return hitPoint; } set { hitPoint = value; } }
        public AlignmentControlHitTest HitTest { get { return hitTest; } }
        public ContextItemPanel? Panel { get; set; }

        public void ClearHitInfo() {
            this.hitTest = AlignmentControlHitTest.None;
            Panel = null;
        }

        AlignmentControlHitTest hitTest;
        /// <summary>
        /// Sets HitTest only on success. Panel is assigned separately by the caller.
        /// </summary>
        protected internal bool CheckHitTest(Rectangle bounds, AlignmentControlHitTest hitTest) {
            if(bounds.Contains(HitPoint)) {
                this.hitTest = hitTest;
                return true;
            }
            return false;
        }
    }
    class AlignmentControlPainter : BaseControlPainter {
        public override void Draw(ControlGraphicsInfoArgs info) {
            // Fills the whole control with the skin's Control system color before the base painter
            // draws, so areas not covered by panels get the skin's background.
            Brush bReturn = info.Cache.GetSolidBrush(CommonSkins.GetSkin(info.ViewInfo.LookAndFeel.ActiveLookAndFeel).GetSystemColor(SystemColors.Control));
            info.Cache.FillRectangle(bReturn, info.Bounds);
            base.Draw(info);
        }

        protected override void DrawContent(ControlGraphicsInfoArgs info) {
            base.DrawContent(info);
            DrawPanels(info);
        }
        void DrawPanels(ControlGraphicsInfoArgs info) {
            var vi = info.ViewInfo as AlignmentControlViewInfo;
            // Every panel is drawn with the skin's button element, in the state that GetPanelState
            // returns for it.
            vi.Panels.ForEach(x => {
                DrawPanel(info, x.Value, vi.OwnerControl.Appearance, vi.GetPanelState(x.Key));
            });
        }
        void DrawPanel(ControlGraphicsInfoArgs info, Rectangle rect, AppearanceObject appearance, ObjectState state) {
            var skin = CommonSkins.GetSkin(info.ViewInfo.LookAndFeel.ActiveLookAndFeel);
            var skinEl = skin[CommonSkins.SkinButton];
            var args = new SkinElementInfo(skinEl, rect);

            // Hot and Selected each pick their own image index of the button element. Normal keeps
            // the element's default image.
            if(state == ObjectState.Hot)
                args.ImageIndex = 1;
            if(state == ObjectState.Selected)
                args.ImageIndex = 5;
            args.State = state;

            ObjectPainter.DrawObject(info.Cache, SkinElementPainter.Default, args);
        }
    }
}
