namespace GUIComponents
{
    public partial class AOCalibration
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numericUpDownXAgressiv = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownMinimum = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.buttonDitherNow = new System.Windows.Forms.Button();
            this.numericUpDownDither = new System.Windows.Forms.NumericUpDown();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.numericUpDownCameraDelay = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownFramesToSkip = new System.Windows.Forms.NumericUpDown();
            this.bt_menu = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.showMountAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.autoSaveGuideLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXAgressiv)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimum)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDither)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCameraDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFramesToSkip)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownXAgressiv
            // 
            this.numericUpDownXAgressiv.Location = new System.Drawing.Point(106, 27);
            this.numericUpDownXAgressiv.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownXAgressiv.Name = "numericUpDownXAgressiv";
            this.numericUpDownXAgressiv.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownXAgressiv.TabIndex = 52;
            this.numericUpDownXAgressiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownXAgressiv.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownXAgressiv.ValueChanged += new System.EventHandler(this.numericUpDownXAgressiv_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.numericUpDownMinimum);
            this.groupBox2.Controls.Add(this.numericUpDownXAgressiv);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.bt_menu);
            this.groupBox2.Location = new System.Drawing.Point(0, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(334, 135);
            this.groupBox2.TabIndex = 55;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Guiding Parameters (realtime adjustments)";
            // 
            // numericUpDownMinimum
            // 
            this.numericUpDownMinimum.DecimalPlaces = 2;
            this.numericUpDownMinimum.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numericUpDownMinimum.Location = new System.Drawing.Point(106, 53);
            this.numericUpDownMinimum.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.numericUpDownMinimum.Name = "numericUpDownMinimum";
            this.numericUpDownMinimum.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownMinimum.TabIndex = 0;
            this.numericUpDownMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMinimum.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.numericUpDownMinimum.ValueChanged += new System.EventHandler(this.numericUpDownMinimum_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 61;
            this.label4.Text = "Min. correction (px)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 60;
            this.label3.Text = "Aggressiveness";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.buttonDitherNow);
            this.groupBox8.Controls.Add(this.numericUpDownDither);
            this.groupBox8.Location = new System.Drawing.Point(6, 79);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(147, 44);
            this.groupBox8.TabIndex = 58;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Dither (px)";
            // 
            // buttonDitherNow
            // 
            this.buttonDitherNow.Location = new System.Drawing.Point(71, 15);
            this.buttonDitherNow.Name = "buttonDitherNow";
            this.buttonDitherNow.Size = new System.Drawing.Size(65, 23);
            this.buttonDitherNow.TabIndex = 1;
            this.buttonDitherNow.Text = "Now";
            this.buttonDitherNow.UseVisualStyleBackColor = true;
            this.buttonDitherNow.Click += new System.EventHandler(this.buttonDitherNow_Click);
            // 
            // numericUpDownDither
            // 
            this.numericUpDownDither.Location = new System.Drawing.Point(12, 18);
            this.numericUpDownDither.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownDither.Name = "numericUpDownDither";
            this.numericUpDownDither.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownDither.TabIndex = 0;
            this.numericUpDownDither.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDither.ValueChanged += new System.EventHandler(this.numericUpDownDither_ValueChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.numericUpDownCameraDelay);
            this.groupBox7.Controls.Add(this.label2);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.numericUpDownFramesToSkip);
            this.groupBox7.Location = new System.Drawing.Point(163, 48);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(165, 76);
            this.groupBox7.TabIndex = 58;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Video Camera";
            // 
            // numericUpDownCameraDelay
            // 
            this.numericUpDownCameraDelay.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownCameraDelay.Location = new System.Drawing.Point(105, 45);
            this.numericUpDownCameraDelay.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownCameraDelay.Name = "numericUpDownCameraDelay";
            this.numericUpDownCameraDelay.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownCameraDelay.TabIndex = 0;
            this.numericUpDownCameraDelay.ValueChanged += new System.EventHandler(this.numericUpDownCameraDelay_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 60;
            this.label2.Text = "Camera delay (ms)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 59;
            this.label1.Text = "Frames to skip";
            // 
            // numericUpDownFramesToSkip
            // 
            this.numericUpDownFramesToSkip.Location = new System.Drawing.Point(105, 19);
            this.numericUpDownFramesToSkip.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownFramesToSkip.Name = "numericUpDownFramesToSkip";
            this.numericUpDownFramesToSkip.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownFramesToSkip.TabIndex = 0;
            this.numericUpDownFramesToSkip.ValueChanged += new System.EventHandler(this.numericUpDownFramesToSkip_ValueChanged);
            // 
            // bt_menu
            // 
            this.bt_menu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_menu.Location = new System.Drawing.Point(253, 19);
            this.bt_menu.Name = "bt_menu";
            this.bt_menu.Size = new System.Drawing.Size(75, 23);
            this.bt_menu.TabIndex = 50;
            this.bt_menu.Text = "Options";
            this.bt_menu.UseVisualStyleBackColor = true;
            this.bt_menu.Click += new System.EventHandler(this.bt_menu_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "AO config files|*.xml";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.Filter = "AO config files|*.xml";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSettingsToolStripMenuItem,
            this.saveSettingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.showMountAxisToolStripMenuItem,
            this.toolStripSeparator2,
            this.autoSaveGuideLogToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 126);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // loadSettingsToolStripMenuItem
            // 
            this.loadSettingsToolStripMenuItem.Name = "loadSettingsToolStripMenuItem";
            this.loadSettingsToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.loadSettingsToolStripMenuItem.Text = "Load Settings";
            this.loadSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.saveSettingsToolStripMenuItem.Text = "Save Settings";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // showMountAxisToolStripMenuItem
            // 
            this.showMountAxisToolStripMenuItem.Name = "showMountAxisToolStripMenuItem";
            this.showMountAxisToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.showMountAxisToolStripMenuItem.Text = "Show Mount axis";
            this.showMountAxisToolStripMenuItem.Click += new System.EventHandler(this.showMountAxisToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // autoSaveGuideLogToolStripMenuItem
            // 
            this.autoSaveGuideLogToolStripMenuItem.Name = "autoSaveGuideLogToolStripMenuItem";
            this.autoSaveGuideLogToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.autoSaveGuideLogToolStripMenuItem.Text = "Auto save guide log";
            this.autoSaveGuideLogToolStripMenuItem.Visible = false;
            this.autoSaveGuideLogToolStripMenuItem.Click += new System.EventHandler(this.autoSaveGuideLogToolStripMenuItem_Click);
            // 
            // AOCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "AOCalibration";
            this.Size = new System.Drawing.Size(334, 143);
            this.Load += new System.EventHandler(this.AOCalibration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXAgressiv)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimum)).EndInit();
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDither)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCameraDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFramesToSkip)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.NumericUpDown numericUpDownXAgressiv;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button bt_menu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        private System.Windows.Forms.NumericUpDown numericUpDownCameraDelay;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown numericUpDownFramesToSkip;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.NumericUpDown numericUpDownDither;
        private System.Windows.Forms.NumericUpDown numericUpDownMinimum;
        private System.Windows.Forms.Button buttonDitherNow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripMenuItem showMountAxisToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem autoSaveGuideLogToolStripMenuItem;
    }
}
