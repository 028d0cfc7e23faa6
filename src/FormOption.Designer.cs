namespace QuickPixelizer
{
    partial class FormOption
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOption));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonClearRecentFiles = new System.Windows.Forms.Button();
            this.buttonResetSettings = new System.Windows.Forms.Button();
            this.labelRecentFileCount = new System.Windows.Forms.Label();
            this.labelCulture = new System.Windows.Forms.Label();
            this.comboBoxCulture = new System.Windows.Forms.ComboBox();
            this.labelExportJpegQuality = new System.Windows.Forms.Label();
            this.intUpDownExportJpegQuality = new QuickPixelizer.IntUpDown();
            this.intUpDownRecentFileCount = new QuickPixelizer.IntUpDown();
            this.labelMaxUndoCount = new System.Windows.Forms.Label();
            this.intUpDownMaxUndoCount = new QuickPixelizer.IntUpDown();
            this.colorEditorPaneMaskColor = new QuickPixelizer.ColorEditorPane();
            this.labelMaskColor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownExportJpegQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownRecentFileCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownMaxUndoCount)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonClearRecentFiles
            // 
            resources.ApplyResources(this.buttonClearRecentFiles, "buttonClearRecentFiles");
            this.buttonClearRecentFiles.Name = "buttonClearRecentFiles";
            this.buttonClearRecentFiles.UseVisualStyleBackColor = true;
            this.buttonClearRecentFiles.Click += new System.EventHandler(this.buttonClearRecentFiles_Click);
            // 
            // buttonResetSettings
            // 
            resources.ApplyResources(this.buttonResetSettings, "buttonResetSettings");
            this.buttonResetSettings.Name = "buttonResetSettings";
            this.buttonResetSettings.UseVisualStyleBackColor = true;
            this.buttonResetSettings.Click += new System.EventHandler(this.buttonResetSettings_Click);
            // 
            // labelRecentFileCount
            // 
            resources.ApplyResources(this.labelRecentFileCount, "labelRecentFileCount");
            this.labelRecentFileCount.Name = "labelRecentFileCount";
            // 
            // labelCulture
            // 
            resources.ApplyResources(this.labelCulture, "labelCulture");
            this.labelCulture.Name = "labelCulture";
            // 
            // comboBoxCulture
            // 
            resources.ApplyResources(this.comboBoxCulture, "comboBoxCulture");
            this.comboBoxCulture.DisplayMember = "DisplayName";
            this.comboBoxCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCulture.FormattingEnabled = true;
            this.comboBoxCulture.Name = "comboBoxCulture";
            // 
            // labelExportJpegQuality
            // 
            resources.ApplyResources(this.labelExportJpegQuality, "labelExportJpegQuality");
            this.labelExportJpegQuality.Name = "labelExportJpegQuality";
            // 
            // intUpDownExportJpegQuality
            // 
            this.intUpDownExportJpegQuality.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::QuickPixelizer.Properties.Settings.Default, "ExportJpegQuality", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.intUpDownExportJpegQuality, "intUpDownExportJpegQuality");
            this.intUpDownExportJpegQuality.Name = "intUpDownExportJpegQuality";
            this.intUpDownExportJpegQuality.Value = global::QuickPixelizer.Properties.Settings.Default.ExportJpegQuality;
            // 
            // intUpDownRecentFileCount
            // 
            resources.ApplyResources(this.intUpDownRecentFileCount, "intUpDownRecentFileCount");
            this.intUpDownRecentFileCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::QuickPixelizer.Properties.Settings.Default, "RecentPathCountMax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.intUpDownRecentFileCount.Name = "intUpDownRecentFileCount";
            this.intUpDownRecentFileCount.Value = global::QuickPixelizer.Properties.Settings.Default.RecentPathCountMax;
            // 
            // labelMaxUndoCount
            // 
            resources.ApplyResources(this.labelMaxUndoCount, "labelMaxUndoCount");
            this.labelMaxUndoCount.Name = "labelMaxUndoCount";
            // 
            // intUpDownMaxUndoCount
            // 
            this.intUpDownMaxUndoCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::QuickPixelizer.Properties.Settings.Default, "MaxUndoCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.intUpDownMaxUndoCount, "intUpDownMaxUndoCount");
            this.intUpDownMaxUndoCount.Name = "intUpDownMaxUndoCount";
            this.intUpDownMaxUndoCount.Value = global::QuickPixelizer.Properties.Settings.Default.MaxUndoCount;
            // 
            // colorEditorPaneMaskColor
            // 
            resources.ApplyResources(this.colorEditorPaneMaskColor, "colorEditorPaneMaskColor");
            this.colorEditorPaneMaskColor.Color = global::QuickPixelizer.Properties.Settings.Default.MaskColor;
            this.colorEditorPaneMaskColor.DataBindings.Add(new System.Windows.Forms.Binding("Color", global::QuickPixelizer.Properties.Settings.Default, "MaskColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.colorEditorPaneMaskColor.Name = "colorEditorPaneMaskColor";
            // 
            // labelMaskColor
            // 
            resources.ApplyResources(this.labelMaskColor, "labelMaskColor");
            this.labelMaskColor.Name = "labelMaskColor";
            // 
            // FormOption
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelMaskColor);
            this.Controls.Add(this.colorEditorPaneMaskColor);
            this.Controls.Add(this.intUpDownMaxUndoCount);
            this.Controls.Add(this.labelMaxUndoCount);
            this.Controls.Add(this.intUpDownExportJpegQuality);
            this.Controls.Add(this.labelExportJpegQuality);
            this.Controls.Add(this.comboBoxCulture);
            this.Controls.Add(this.labelCulture);
            this.Controls.Add(this.labelRecentFileCount);
            this.Controls.Add(this.intUpDownRecentFileCount);
            this.Controls.Add(this.buttonResetSettings);
            this.Controls.Add(this.buttonClearRecentFiles);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOption_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownExportJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownRecentFileCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownMaxUndoCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonClearRecentFiles;
        private System.Windows.Forms.Button buttonResetSettings;
        private IntUpDown intUpDownRecentFileCount;
        private System.Windows.Forms.Label labelRecentFileCount;
        private System.Windows.Forms.Label labelCulture;
        private System.Windows.Forms.ComboBox comboBoxCulture;
        private System.Windows.Forms.Label labelExportJpegQuality;
        private IntUpDown intUpDownExportJpegQuality;
        private System.Windows.Forms.Label labelMaxUndoCount;
        private IntUpDown intUpDownMaxUndoCount;
        private ColorEditorPane colorEditorPaneMaskColor;
        private System.Windows.Forms.Label labelMaskColor;

    }
}
