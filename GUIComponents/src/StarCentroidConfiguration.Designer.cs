namespace GUIComponents
{
    partial class StarCentroidConfiguration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownDelay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStarRadius = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinSNR = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStarRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSNR)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Delay between locations (ms)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Star radius (px)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Minimum SNR";
            // 
            // numericUpDownDelay
            // 
            this.numericUpDownDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDelay.Location = new System.Drawing.Point(160, 6);
            this.numericUpDownDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDownDelay.Name = "numericUpDownDelay";
            this.numericUpDownDelay.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownDelay.TabIndex = 1;
            this.numericUpDownDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownStarRadius
            // 
            this.numericUpDownStarRadius.Location = new System.Drawing.Point(160, 32);
            this.numericUpDownStarRadius.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownStarRadius.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStarRadius.Name = "numericUpDownStarRadius";
            this.numericUpDownStarRadius.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownStarRadius.TabIndex = 3;
            this.numericUpDownStarRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownStarRadius.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownMinSNR
            // 
            this.numericUpDownMinSNR.Location = new System.Drawing.Point(160, 58);
            this.numericUpDownMinSNR.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMinSNR.Name = "numericUpDownMinSNR";
            this.numericUpDownMinSNR.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMinSNR.TabIndex = 5;
            this.numericUpDownMinSNR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StarCentroidConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericUpDownMinSNR);
            this.Controls.Add(this.numericUpDownStarRadius);
            this.Controls.Add(this.numericUpDownDelay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "StarCentroidConfiguration";
            this.Size = new System.Drawing.Size(230, 86);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStarRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSNR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownStarRadius;
        private System.Windows.Forms.NumericUpDown numericUpDownMinSNR;
    }
}
