namespace QuickPixelizer
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFile = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorEdit = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemResize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotateRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotateLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFlipHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFlipVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFitToWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZoom50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxPixelizationSize = new System.Windows.Forms.ToolStripComboBox();
            this.documentPane = new QuickPixelizer.DocumentPane();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemView,
            this.toolStripMenuItemTools,
            this.toolStripComboBoxPixelizationSize});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemRecentFiles,
            this.toolStripMenuItemSaveAs,
            this.toolStripSeparatorFile,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
            this.toolStripMenuItemFile.DropDownOpening += new System.EventHandler(this.toolStripMenuItemFile_DropDownOpening);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            resources.ApplyResources(this.toolStripMenuItemOpen, "toolStripMenuItemOpen");
            this.toolStripMenuItemOpen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // toolStripMenuItemRecentFiles
            // 
            this.toolStripMenuItemRecentFiles.Name = "toolStripMenuItemRecentFiles";
            resources.ApplyResources(this.toolStripMenuItemRecentFiles, "toolStripMenuItemRecentFiles");
            // 
            // toolStripMenuItemSaveAs
            // 
            this.toolStripMenuItemSaveAs.Name = "toolStripMenuItemSaveAs";
            resources.ApplyResources(this.toolStripMenuItemSaveAs, "toolStripMenuItemSaveAs");
            this.toolStripMenuItemSaveAs.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.toolStripMenuItemSaveAs.Click += new System.EventHandler(this.toolStripMenuItemSaveAs_Click);
            // 
            // toolStripSeparatorFile
            // 
            this.toolStripSeparatorFile.Name = "toolStripSeparatorFile";
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            resources.ApplyResources(this.toolStripMenuItemExit, "toolStripMenuItemExit");
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUndo,
            this.toolStripSeparatorEdit,
            this.toolStripMenuItemResize,
            this.toolStripMenuItemRotateRight,
            this.toolStripMenuItemRotateLeft,
            this.toolStripMenuItemFlipHorizontal,
            this.toolStripMenuItemFlipVertical});
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            resources.ApplyResources(this.toolStripMenuItemEdit, "toolStripMenuItemEdit");
            // 
            // toolStripMenuItemUndo
            // 
            this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
            resources.ApplyResources(this.toolStripMenuItemUndo, "toolStripMenuItemUndo");
            this.toolStripMenuItemUndo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
            this.toolStripMenuItemUndo.Click += new System.EventHandler(this.toolStripMenuItemUndo_Click);
            // 
            // toolStripSeparatorEdit
            // 
            this.toolStripSeparatorEdit.Name = "toolStripSeparatorEdit";
            // 
            // toolStripMenuItemResize
            // 
            this.toolStripMenuItemResize.Name = "toolStripMenuItemResize";
            resources.ApplyResources(this.toolStripMenuItemResize, "toolStripMenuItemResize");
            this.toolStripMenuItemResize.Click += new System.EventHandler(this.toolStripMenuItemResize_Click);
            // 
            // toolStripMenuItemRotateRight
            // 
            this.toolStripMenuItemRotateRight.Name = "toolStripMenuItemRotateRight";
            resources.ApplyResources(this.toolStripMenuItemRotateRight, "toolStripMenuItemRotateRight");
            this.toolStripMenuItemRotateRight.Tag = System.Drawing.RotateFlipType.Rotate90FlipNone;
            this.toolStripMenuItemRotateRight.Click += new System.EventHandler(this.toolStripMenuItemRotateFlip_Click);
            // 
            // toolStripMenuItemRotateLeft
            // 
            this.toolStripMenuItemRotateLeft.Name = "toolStripMenuItemRotateLeft";
            resources.ApplyResources(this.toolStripMenuItemRotateLeft, "toolStripMenuItemRotateLeft");
            this.toolStripMenuItemRotateLeft.Tag = System.Drawing.RotateFlipType.Rotate270FlipNone;
            this.toolStripMenuItemRotateLeft.Click += new System.EventHandler(this.toolStripMenuItemRotateFlip_Click);
            // 
            // toolStripMenuItemFlipHorizontal
            // 
            this.toolStripMenuItemFlipHorizontal.Name = "toolStripMenuItemFlipHorizontal";
            resources.ApplyResources(this.toolStripMenuItemFlipHorizontal, "toolStripMenuItemFlipHorizontal");
            this.toolStripMenuItemFlipHorizontal.Tag = System.Drawing.RotateFlipType.RotateNoneFlipX;
            this.toolStripMenuItemFlipHorizontal.Click += new System.EventHandler(this.toolStripMenuItemRotateFlip_Click);
            // 
            // toolStripMenuItemFlipVertical
            // 
            this.toolStripMenuItemFlipVertical.Name = "toolStripMenuItemFlipVertical";
            resources.ApplyResources(this.toolStripMenuItemFlipVertical, "toolStripMenuItemFlipVertical");
            this.toolStripMenuItemFlipVertical.Tag = System.Drawing.RotateFlipType.RotateNoneFlipY;
            this.toolStripMenuItemFlipVertical.Click += new System.EventHandler(this.toolStripMenuItemRotateFlip_Click);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFitToWindow,
            this.toolStripMenuItemZoom50,
            this.toolStripMenuItemZoom100,
            this.toolStripMenuItemZoom200});
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            resources.ApplyResources(this.toolStripMenuItemView, "toolStripMenuItemView");
            // 
            // toolStripMenuItemFitToWindow
            // 
            this.toolStripMenuItemFitToWindow.Checked = true;
            this.toolStripMenuItemFitToWindow.Name = "toolStripMenuItemFitToWindow";
            resources.ApplyResources(this.toolStripMenuItemFitToWindow, "toolStripMenuItemFitToWindow");
            this.toolStripMenuItemFitToWindow.Click += new System.EventHandler(this.toolStripMenuItemZoom_Click);
            // 
            // toolStripMenuItemZoom50
            // 
            this.toolStripMenuItemZoom50.Name = "toolStripMenuItemZoom50";
            resources.ApplyResources(this.toolStripMenuItemZoom50, "toolStripMenuItemZoom50");
            this.toolStripMenuItemZoom50.Tag = "50";
            this.toolStripMenuItemZoom50.Click += new System.EventHandler(this.toolStripMenuItemZoom_Click);
            // 
            // toolStripMenuItemZoom100
            // 
            this.toolStripMenuItemZoom100.Name = "toolStripMenuItemZoom100";
            resources.ApplyResources(this.toolStripMenuItemZoom100, "toolStripMenuItemZoom100");
            this.toolStripMenuItemZoom100.Tag = "100";
            this.toolStripMenuItemZoom100.Click += new System.EventHandler(this.toolStripMenuItemZoom_Click);
            // 
            // toolStripMenuItemZoom200
            // 
            this.toolStripMenuItemZoom200.Name = "toolStripMenuItemZoom200";
            resources.ApplyResources(this.toolStripMenuItemZoom200, "toolStripMenuItemZoom200");
            this.toolStripMenuItemZoom200.Tag = "200";
            this.toolStripMenuItemZoom200.Click += new System.EventHandler(this.toolStripMenuItemZoom_Click);
            // 
            // toolStripMenuItemTools
            // 
            this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOption});
            this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
            resources.ApplyResources(this.toolStripMenuItemTools, "toolStripMenuItemTools");
            // 
            // toolStripMenuItemOption
            // 
            this.toolStripMenuItemOption.Name = "toolStripMenuItemOption";
            resources.ApplyResources(this.toolStripMenuItemOption, "toolStripMenuItemOption");
            this.toolStripMenuItemOption.Click += new System.EventHandler(this.toolStripMenuItemOption_Click);
            // 
            // toolStripComboBoxPixelizationSize
            // 
            this.toolStripComboBoxPixelizationSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxPixelizationSize.Items.AddRange(new object[] {
            "4",
            "8",
            "16",
            "32"});
            this.toolStripComboBoxPixelizationSize.Name = "toolStripComboBoxPixelizationSize";
            resources.ApplyResources(this.toolStripComboBoxPixelizationSize, "toolStripComboBoxPixelizationSize");
            this.toolStripComboBoxPixelizationSize.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxPixelizationSize_SelectedIndexChanged);
            // 
            // documentPane
            // 
            this.documentPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentPane.Name = "documentPane";
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.documentPane);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRecentFiles;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotateRight;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRotateLeft;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFlipHorizontal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFlipVertical;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFitToWindow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoom50;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoom100;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemZoom200;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTools;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOption;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPixelizationSize;
        private DocumentPane documentPane;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
