namespace GUIComponents
{
    partial class FormStarCentroidConfiguration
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.starCentroidConfiguration1 = new GUIComponents.StarCentroidConfiguration();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // starCentroidConfiguration1
            // 
            this.starCentroidConfiguration1.Location = new System.Drawing.Point(12, 12);
            this.starCentroidConfiguration1.Name = "starCentroidConfiguration1";
            this.starCentroidConfiguration1.Size = new System.Drawing.Size(230, 86);
            this.starCentroidConfiguration1.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(167, 104);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FormStarCentroidConfiguration
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 139);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.starCentroidConfiguration1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStarCentroidConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Star location setup";
            this.ResumeLayout(false);

        }

        #endregion

        public GUIComponents.StarCentroidConfiguration starCentroidConfiguration1;
        private System.Windows.Forms.Button buttonOK;
    }
}
