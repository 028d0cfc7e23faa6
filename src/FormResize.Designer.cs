namespace QuickPixelizer
{
    partial class FormResize
    {
        System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof(FormResize));
            this.labelWidth = new System.Windows.Forms.Label ();
            this.intUpDownWidth = new QuickPixelizer.IntUpDown ();
            this.intUpDownHeight = new QuickPixelizer.IntUpDown ();
            this.labelHeight = new System.Windows.Forms.Label ();
            this.checkBoxKeepAspectRate = new System.Windows.Forms.CheckBox ();
            this.splitContainer.Panel1.SuspendLayout ();
            this.splitContainer.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownWidth)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownHeight)).BeginInit ();
            this.SuspendLayout ();
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.Controls.Add (this.checkBoxKeepAspectRate);
            this.splitContainer.Panel1.Controls.Add (this.intUpDownHeight);
            this.splitContainer.Panel1.Controls.Add (this.labelHeight);
            this.splitContainer.Panel1.Controls.Add (this.intUpDownWidth);
            this.splitContainer.Panel1.Controls.Add (this.labelWidth);
            resources.ApplyResources (this.splitContainer, "splitContainer");
            // 
            // labelWidth
            // 
            resources.ApplyResources (this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // intUpDownWidth
            // 
            resources.ApplyResources (this.intUpDownWidth, "intUpDownWidth");
            this.intUpDownWidth.Maximum = 10000;
            this.intUpDownWidth.Minimum = 1;
            this.intUpDownWidth.Name = "intUpDownWidth";
            this.intUpDownWidth.Value = 1;
            // 
            // intUpDownHeight
            // 
            resources.ApplyResources (this.intUpDownHeight, "intUpDownHeight");
            this.intUpDownHeight.Maximum = 10000;
            this.intUpDownHeight.Minimum = 1;
            this.intUpDownHeight.Name = "intUpDownHeight";
            this.intUpDownHeight.Value = 1;
            // 
            // labelHeight
            // 
            resources.ApplyResources (this.labelHeight, "labelHeight");
            this.labelHeight.Name = "labelHeight";
            // 
            // checkBoxKeepAspectRate
            // 
            resources.ApplyResources (this.checkBoxKeepAspectRate, "checkBoxKeepAspectRate");
            this.checkBoxKeepAspectRate.Checked = true;
            this.checkBoxKeepAspectRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKeepAspectRate.Name = "checkBoxKeepAspectRate";
            this.checkBoxKeepAspectRate.UseVisualStyleBackColor = true;
            // 
            // FormResize
            // 
            resources.ApplyResources (this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormResize";
            this.splitContainer.Panel1.ResumeLayout (false);
            this.splitContainer.Panel1.PerformLayout ();
            this.splitContainer.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownWidth)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.intUpDownHeight)).EndInit ();
            this.ResumeLayout (false);
        }
        #endregion
        private System.Windows.Forms.CheckBox checkBoxKeepAspectRate;
        private IntUpDown intUpDownHeight;
        private System.Windows.Forms.Label labelHeight;
        private IntUpDown intUpDownWidth;
        private System.Windows.Forms.Label labelWidth;
    }
}
