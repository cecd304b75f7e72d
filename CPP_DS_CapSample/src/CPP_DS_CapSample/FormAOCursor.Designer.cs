namespace CPP_DS_CapSample
{
    partial class FormAOCursor
    {
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelAOControl = new System.Windows.Forms.Panel();
            this.padTop = new System.Windows.Forms.Button();
            this.padLeft = new System.Windows.Forms.Button();
            this.padRight = new System.Windows.Forms.Button();
            this.padBottom = new System.Windows.Forms.Button();
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.numericBumpSize = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.bt_level = new System.Windows.Forms.Button();
            this.bt_moveUp = new System.Windows.Forms.Button();
            this.bt_moveDown = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.aOPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.softResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCountersToZeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.debugFeaturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.readEOLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readMotorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetMotorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enablePowerManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cycleTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.st4_padTop = new System.Windows.Forms.Button();
            this.st4_padLeft = new System.Windows.Forms.Button();
            this.st4_padRight = new System.Windows.Forms.Button();
            this.st4_padBottom = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.duration = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelAOControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBumpSize)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAOControl
            // 
            this.panelAOControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelAOControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAOControl.Controls.Add(this.padTop);
            this.panelAOControl.Controls.Add(this.padLeft);
            this.panelAOControl.Controls.Add(this.padRight);
            this.panelAOControl.Controls.Add(this.padBottom);
            this.panelAOControl.Location = new System.Drawing.Point(6, 46);
            this.panelAOControl.Name = "panelAOControl";
            this.panelAOControl.Size = new System.Drawing.Size(73, 79);
            this.panelAOControl.TabIndex = 17;
            // 
            // padTop
            // 
            this.padTop.Location = new System.Drawing.Point(23, 8);
            this.padTop.Name = "padTop";
            this.padTop.Size = new System.Drawing.Size(25, 20);
            this.padTop.TabIndex = 8;
            this.padTop.Text = "/\\";
            this.padTop.UseVisualStyleBackColor = true;
            this.padTop.Click += new System.EventHandler(this.padTop_Click);
            // 
            // padLeft
            // 
            this.padLeft.Location = new System.Drawing.Point(3, 28);
            this.padLeft.Name = "padLeft";
            this.padLeft.Size = new System.Drawing.Size(20, 25);
            this.padLeft.TabIndex = 5;
            this.padLeft.Text = "<";
            this.padLeft.UseVisualStyleBackColor = true;
            this.padLeft.Click += new System.EventHandler(this.padLeft_Click);
            // 
            // padRight
            // 
            this.padRight.Location = new System.Drawing.Point(48, 28);
            this.padRight.Name = "padRight";
            this.padRight.Size = new System.Drawing.Size(20, 25);
            this.padRight.TabIndex = 6;
            this.padRight.Text = ">";
            this.padRight.UseVisualStyleBackColor = true;
            this.padRight.Click += new System.EventHandler(this.padRight_Click);
            // 
            // padBottom
            // 
            this.padBottom.Location = new System.Drawing.Point(23, 53);
            this.padBottom.Name = "padBottom";
            this.padBottom.Size = new System.Drawing.Size(25, 20);
            this.padBottom.TabIndex = 7;
            this.padBottom.Text = "\\/";
            this.padBottom.UseVisualStyleBackColor = true;
            this.padBottom.Click += new System.EventHandler(this.padBottom_Click);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(81, 81);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(13, 13);
            this.labelX.TabIndex = 18;
            this.labelX.Text = "0";
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(36, 128);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(13, 13);
            this.labelY.TabIndex = 19;
            this.labelY.Text = "0";
            // 
            // numericBumpSize
            // 
            this.numericBumpSize.Location = new System.Drawing.Point(6, 162);
            this.numericBumpSize.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericBumpSize.Name = "numericBumpSize";
            this.numericBumpSize.Size = new System.Drawing.Size(73, 20);
            this.numericBumpSize.TabIndex = 20;
            this.numericBumpSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericBumpSize.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Bump size";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.bt_level);
            this.panel1.Location = new System.Drawing.Point(6, 188);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(73, 50);
            this.panel1.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Level AO";
            // 
            // bt_level
            // 
            this.bt_level.Location = new System.Drawing.Point(3, 23);
            this.bt_level.Name = "bt_level";
            this.bt_level.Size = new System.Drawing.Size(65, 20);
            this.bt_level.TabIndex = 9;
            this.bt_level.Text = ">--<";
            this.bt_level.UseVisualStyleBackColor = true;
            this.bt_level.Click += new System.EventHandler(this.bt_level_Click);
            // 
            // bt_moveUp
            // 
            this.bt_moveUp.Location = new System.Drawing.Point(85, 192);
            this.bt_moveUp.Name = "bt_moveUp";
            this.bt_moveUp.Size = new System.Drawing.Size(25, 20);
            this.bt_moveUp.TabIndex = 8;
            this.bt_moveUp.Text = "/\\";
            this.bt_moveUp.UseVisualStyleBackColor = true;
            this.bt_moveUp.Click += new System.EventHandler(this.bt_moveUp_Click);
            // 
            // bt_moveDown
            // 
            this.bt_moveDown.Location = new System.Drawing.Point(85, 218);
            this.bt_moveDown.Name = "bt_moveDown";
            this.bt_moveDown.Size = new System.Drawing.Size(25, 20);
            this.bt_moveDown.TabIndex = 7;
            this.bt_moveDown.Text = "\\/";
            this.bt_moveDown.UseVisualStyleBackColor = true;
            this.bt_moveDown.Click += new System.EventHandler(this.bt_moveDown_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton2,
            this.toolStripSplitButton1,
            this.toolStripButton1});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(214, 25);
            this.toolStrip1.TabIndex = 29;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aOPositionToolStripMenuItem,
            this.toolStripSeparator2,
            this.softResetToolStripMenuItem,
            this.hardResetToolStripMenuItem,
            this.refreshValuesToolStripMenuItem,
            this.setCountersToZeroToolStripMenuItem});
            this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Size = new System.Drawing.Size(31, 22);
            this.toolStripSplitButton2.Text = "M";
            // 
            // aOPositionToolStripMenuItem
            // 
            this.aOPositionToolStripMenuItem.Enabled = false;
            this.aOPositionToolStripMenuItem.Name = "aOPositionToolStripMenuItem";
            this.aOPositionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aOPositionToolStripMenuItem.Text = "AO Position";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // softResetToolStripMenuItem
            // 
            this.softResetToolStripMenuItem.Name = "softResetToolStripMenuItem";
            this.softResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.softResetToolStripMenuItem.Text = "Soft Reset";
            this.softResetToolStripMenuItem.Click += new System.EventHandler(this.softResetToolStripMenuItem_Click);
            // 
            // hardResetToolStripMenuItem
            // 
            this.hardResetToolStripMenuItem.Name = "hardResetToolStripMenuItem";
            this.hardResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.hardResetToolStripMenuItem.Text = "Hard Reset";
            this.hardResetToolStripMenuItem.Click += new System.EventHandler(this.hardResetToolStripMenuItem_Click);
            // 
            // refreshValuesToolStripMenuItem
            // 
            this.refreshValuesToolStripMenuItem.Name = "refreshValuesToolStripMenuItem";
            this.refreshValuesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshValuesToolStripMenuItem.Text = "Refresh Values";
            this.refreshValuesToolStripMenuItem.Click += new System.EventHandler(this.refreshValuesToolStripMenuItem_Click);
            // 
            // setCountersToZeroToolStripMenuItem
            // 
            this.setCountersToZeroToolStripMenuItem.Name = "setCountersToZeroToolStripMenuItem";
            this.setCountersToZeroToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setCountersToZeroToolStripMenuItem.Text = "Set counters to Zero";
            this.setCountersToZeroToolStripMenuItem.Click += new System.EventHandler(this.setCountersToZeroToolStripMenuItem_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugFeaturesToolStripMenuItem,
            this.toolStripSeparator1,
            this.readEOLToolStripMenuItem,
            this.readMotorToolStripMenuItem,
            this.resetMotorsToolStripMenuItem,
            this.enablePowerManagementToolStripMenuItem,
            this.cycleTestToolStripMenuItem});
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(28, 22);
            this.toolStripSplitButton1.Text = "D";
            // 
            // debugFeaturesToolStripMenuItem
            // 
            this.debugFeaturesToolStripMenuItem.Enabled = false;
            this.debugFeaturesToolStripMenuItem.Name = "debugFeaturesToolStripMenuItem";
            this.debugFeaturesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.debugFeaturesToolStripMenuItem.Text = "Debug features";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
            // 
            // readEOLToolStripMenuItem
            // 
            this.readEOLToolStripMenuItem.Name = "readEOLToolStripMenuItem";
            this.readEOLToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.readEOLToolStripMenuItem.Text = "Read EOL";
            this.readEOLToolStripMenuItem.Click += new System.EventHandler(this.readEOLToolStripMenuItem_Click);
            // 
            // readMotorToolStripMenuItem
            // 
            this.readMotorToolStripMenuItem.Name = "readMotorToolStripMenuItem";
            this.readMotorToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.readMotorToolStripMenuItem.Text = "Read Motors";
            this.readMotorToolStripMenuItem.Click += new System.EventHandler(this.readMotorToolStripMenuItem_Click);
            // 
            // resetMotorsToolStripMenuItem
            // 
            this.resetMotorsToolStripMenuItem.Name = "resetMotorsToolStripMenuItem";
            this.resetMotorsToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.resetMotorsToolStripMenuItem.Text = "Reset Motors";
            this.resetMotorsToolStripMenuItem.Click += new System.EventHandler(this.resetMotorsToolStripMenuItem_Click);
            // 
            // enablePowerManagementToolStripMenuItem
            // 
            this.enablePowerManagementToolStripMenuItem.Checked = true;
            this.enablePowerManagementToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enablePowerManagementToolStripMenuItem.Name = "enablePowerManagementToolStripMenuItem";
            this.enablePowerManagementToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.enablePowerManagementToolStripMenuItem.Text = "Enable Power Management";
            this.enablePowerManagementToolStripMenuItem.Click += new System.EventHandler(this.enablePowerManagementToolStripMenuItem_Click);
            // 
            // cycleTestToolStripMenuItem
            // 
            this.cycleTestToolStripMenuItem.Name = "cycleTestToolStripMenuItem";
            this.cycleTestToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.cycleTestToolStripMenuItem.Text = "Cycle Test";
            this.cycleTestToolStripMenuItem.Click += new System.EventHandler(this.cycleTestToolStripMenuItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(47, 22);
            this.toolStripButton1.Text = "Mount";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.st4_padTop);
            this.panel2.Controls.Add(this.st4_padLeft);
            this.panel2.Controls.Add(this.st4_padRight);
            this.panel2.Controls.Add(this.st4_padBottom);
            this.panel2.Location = new System.Drawing.Point(7, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(73, 79);
            this.panel2.TabIndex = 18;
            // 
            // st4_padTop
            // 
            this.st4_padTop.Location = new System.Drawing.Point(23, 8);
            this.st4_padTop.Name = "st4_padTop";
            this.st4_padTop.Size = new System.Drawing.Size(25, 20);
            this.st4_padTop.TabIndex = 8;
            this.st4_padTop.Text = "/\\";
            this.st4_padTop.UseVisualStyleBackColor = true;
            this.st4_padTop.Click += new System.EventHandler(this.st4_padTop_Click);
            // 
            // st4_padLeft
            // 
            this.st4_padLeft.Location = new System.Drawing.Point(3, 28);
            this.st4_padLeft.Name = "st4_padLeft";
            this.st4_padLeft.Size = new System.Drawing.Size(20, 25);
            this.st4_padLeft.TabIndex = 5;
            this.st4_padLeft.Text = "<";
            this.st4_padLeft.UseVisualStyleBackColor = true;
            this.st4_padLeft.Click += new System.EventHandler(this.st4_padLeft_Click);
            // 
            // st4_padRight
            // 
            this.st4_padRight.Location = new System.Drawing.Point(48, 28);
            this.st4_padRight.Name = "st4_padRight";
            this.st4_padRight.Size = new System.Drawing.Size(20, 25);
            this.st4_padRight.TabIndex = 6;
            this.st4_padRight.Text = ">";
            this.st4_padRight.UseVisualStyleBackColor = true;
            this.st4_padRight.Click += new System.EventHandler(this.st4_padRight_Click);
            // 
            // st4_padBottom
            // 
            this.st4_padBottom.Location = new System.Drawing.Point(23, 53);
            this.st4_padBottom.Name = "st4_padBottom";
            this.st4_padBottom.Size = new System.Drawing.Size(25, 20);
            this.st4_padBottom.TabIndex = 7;
            this.st4_padBottom.Text = "\\/";
            this.st4_padBottom.UseVisualStyleBackColor = true;
            this.st4_padBottom.Click += new System.EventHandler(this.st4_padBottom_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.duration);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Location = new System.Drawing.Point(116, 25);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 153);
            this.panel3.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Duration (ms)";
            // 
            // duration
            // 
            this.duration.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.duration.Location = new System.Drawing.Point(7, 123);
            this.duration.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.duration.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.duration.Name = "duration";
            this.duration.Size = new System.Drawing.Size(73, 20);
            this.duration.TabIndex = 31;
            this.duration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.duration.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(26, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Mount";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "AO";
            // 
            // FormAOCursor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 243);
            this.ControlBox = false;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bt_moveUp);
            this.Controls.Add(this.bt_moveDown);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericBumpSize);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.panelAOControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAOCursor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = " AO Control Pad";
            this.Load += new System.EventHandler(this.FormAOCursor_Load);
            this.panelAOControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericBumpSize)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelAOControl;
        private System.Windows.Forms.Button padTop;
        private System.Windows.Forms.Button padLeft;
        private System.Windows.Forms.Button padRight;
        private System.Windows.Forms.Button padBottom;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.NumericUpDown numericBumpSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bt_moveUp;
        private System.Windows.Forms.Button bt_moveDown;
        private System.Windows.Forms.Button bt_level;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button st4_padTop;
        private System.Windows.Forms.Button st4_padLeft;
        private System.Windows.Forms.Button st4_padRight;
        private System.Windows.Forms.Button st4_padBottom;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown duration;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton2;
        private System.Windows.Forms.ToolStripMenuItem aOPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem softResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hardResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshValuesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setCountersToZeroToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem debugFeaturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem readEOLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readMotorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetMotorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enablePowerManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cycleTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
