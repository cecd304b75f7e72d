namespace GUIComponents
{
    partial class GuidingCurrentValues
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
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelErrorX = new System.Windows.Forms.Label();
            this.labelErrorY = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCorrX = new System.Windows.Forms.Label();
            this.labelCorrY = new System.Windows.Forms.Label();
            this.progressBarCorrX = new System.Windows.Forms.ProgressBar();
            this.progressBarCorrY = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Y";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Star";
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(44, 22);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(30, 13);
            this.labelX.TabIndex = 3;
            this.labelX.Text = "---";
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(96, 22);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(30, 13);
            this.labelY.TabIndex = 4;
            this.labelY.Text = "---";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Error";
            // 
            // labelErrorX
            // 
            this.labelErrorX.AutoSize = true;
            this.labelErrorX.Location = new System.Drawing.Point(44, 42);
            this.labelErrorX.Name = "labelErrorX";
            this.labelErrorX.Size = new System.Drawing.Size(30, 13);
            this.labelErrorX.TabIndex = 6;
            this.labelErrorX.Text = "---";
            // 
            // labelErrorY
            // 
            this.labelErrorY.AutoSize = true;
            this.labelErrorY.Location = new System.Drawing.Point(96, 42);
            this.labelErrorY.Name = "labelErrorY";
            this.labelErrorY.Size = new System.Drawing.Size(30, 13);
            this.labelErrorY.TabIndex = 7;
            this.labelErrorY.Text = "---";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "AO";
            // 
            // labelCorrX
            // 
            this.labelCorrX.AutoSize = true;
            this.labelCorrX.Location = new System.Drawing.Point(44, 62);
            this.labelCorrX.Name = "labelCorrX";
            this.labelCorrX.Size = new System.Drawing.Size(30, 13);
            this.labelCorrX.TabIndex = 9;
            this.labelCorrX.Text = "---";
            // 
            // labelCorrY
            // 
            this.labelCorrY.AutoSize = true;
            this.labelCorrY.Location = new System.Drawing.Point(96, 62);
            this.labelCorrY.Name = "labelCorrY";
            this.labelCorrY.Size = new System.Drawing.Size(30, 13);
            this.labelCorrY.TabIndex = 10;
            this.labelCorrY.Text = "---";
            // 
            // progressBarCorrX
            // 
            this.progressBarCorrX.Location = new System.Drawing.Point(44, 80);
            this.progressBarCorrX.Name = "progressBarCorrX";
            this.progressBarCorrX.Size = new System.Drawing.Size(50, 10);
            this.progressBarCorrX.TabIndex = 11;
            // 
            // progressBarCorrY
            // 
            this.progressBarCorrY.Location = new System.Drawing.Point(96, 80);
            this.progressBarCorrY.Name = "progressBarCorrY";
            this.progressBarCorrY.Size = new System.Drawing.Size(50, 10);
            this.progressBarCorrY.TabIndex = 12;
            // 
            // GuidingCurrentValues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBarCorrY);
            this.Controls.Add(this.progressBarCorrX);
            this.Controls.Add(this.labelCorrY);
            this.Controls.Add(this.labelCorrX);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelErrorY);
            this.Controls.Add(this.labelErrorX);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "GuidingCurrentValues";
            this.Size = new System.Drawing.Size(146, 120);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelErrorX;
        private System.Windows.Forms.Label labelErrorY;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelCorrX;
        private System.Windows.Forms.Label labelCorrY;
        private System.Windows.Forms.ProgressBar progressBarCorrX;
        private System.Windows.Forms.ProgressBar progressBarCorrY;
    }
}
