namespace DevExpress.XtraEditors.Design {
    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    partial class ContextButtonsContentControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mainPanel = new DevExpress.XtraEditors.PanelControl();
            this.previewControl = new ContextButtonsPreviewControl();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chLivePreview = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chLivePreview.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.previewControl);
            this.mainPanel.Controls.Add(this.bottomPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(492, 434);
            this.mainPanel.TabIndex = 0;
            // 
            // previewControl
            // 
            this.previewControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl.Location = new System.Drawing.Point(2, 2);
            this.previewControl.Name = "previewControl";
            this.previewControl.Size = new System.Drawing.Size(488, 408);
            this.previewControl.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bottomPanel.Appearance.Options.UseBackColor = true;
            this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bottomPanel.Controls.Add(this.tableLayoutPanel1);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(2, 410);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(488, 22);
            this.bottomPanel.TabIndex = 0;
            // 
            // chLivePreview
            // 
            this.chLivePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chLivePreview.EditValue = true;
            this.chLivePreview.Location = new System.Drawing.Point(203, 3);
            this.chLivePreview.Name = "chLivePreview";
            this.chLivePreview.Properties.AutoWidth = true;
            this.chLivePreview.Properties.Caption = "Live Preview";
            this.chLivePreview.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.chLivePreview.Size = new System.Drawing.Size(82, 16);
            this.chLivePreview.TabIndex = 0;
            this.chLivePreview.CheckedChanged += new System.EventHandler(this.chShowItemsCheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chLivePreview, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(488, 22);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ContextButtonsContentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "ContextButtonsContentControl";
            this.Size = new System.Drawing.Size(492, 434);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chLivePreview.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PanelControl mainPanel;
        private PanelControl bottomPanel;
        private CheckEdit chLivePreview;
        private ContextButtonsPreviewControl previewControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
