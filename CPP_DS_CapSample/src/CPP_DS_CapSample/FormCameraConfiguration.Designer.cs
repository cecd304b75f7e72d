namespace CPP_DS_CapSample
{
    partial class FormCameraConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.cameras = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.codecs = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.resolutions = new System.Windows.Forms.ComboBox();
            this.bt_close = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxCodec = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.listBoxFPS = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // cameras
            // 
            this.cameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cameras.FormattingEnabled = true;
            this.cameras.Location = new System.Drawing.Point(75, 19);
            this.cameras.Name = "cameras";
            this.cameras.Size = new System.Drawing.Size(197, 21);
            this.cameras.TabIndex = 0;
            this.cameras.SelectedIndexChanged += new System.EventHandler(this.camera_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Camera";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Codec";
            // 
            // codecs
            // 
            this.codecs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codecs.FormattingEnabled = true;
            this.codecs.Location = new System.Drawing.Point(75, 46);
            this.codecs.Name = "codecs";
            this.codecs.Size = new System.Drawing.Size(197, 21);
            this.codecs.TabIndex = 3;
            this.codecs.SelectedIndexChanged += new System.EventHandler(this.codec_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Resolution";
            // 
            // resolutions
            // 
            this.resolutions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resolutions.FormattingEnabled = true;
            this.resolutions.Location = new System.Drawing.Point(75, 73);
            this.resolutions.Name = "resolutions";
            this.resolutions.Size = new System.Drawing.Size(197, 21);
            this.resolutions.TabIndex = 5;
            this.resolutions.SelectedIndexChanged += new System.EventHandler(this.resolution_SelectedIndexChanged);
            // 
            // bt_close
            // 
            this.bt_close.Location = new System.Drawing.Point(106, 229);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(75, 23);
            this.bt_close.TabIndex = 6;
            this.bt_close.Text = "Close";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Codec";
            // 
            // textBoxCodec
            // 
            this.textBoxCodec.Location = new System.Drawing.Point(75, 179);
            this.textBoxCodec.Name = "textBoxCodec";
            this.textBoxCodec.ReadOnly = true;
            this.textBoxCodec.Size = new System.Drawing.Size(197, 20);
            this.textBoxCodec.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "FPS";
            // 
            // listBoxFPS
            // 
            this.listBoxFPS.FormattingEnabled = true;
            this.listBoxFPS.Location = new System.Drawing.Point(75, 102);
            this.listBoxFPS.Name = "listBoxFPS";
            this.listBoxFPS.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxFPS.Size = new System.Drawing.Size(197, 69);
            this.listBoxFPS.TabIndex = 11;
            // 
            // FormCameraConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.ControlBox = false;
            this.Controls.Add(this.listBoxFPS);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxCodec);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.resolutions);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.codecs);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cameras);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCameraConfiguration";
            this.ShowIcon = false;
            this.Text = "Camera Configuration";
            this.Load += new System.EventHandler(this.FormCameraConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cameras;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox codecs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox resolutions;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxCodec;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox listBoxFPS;
    }
}
