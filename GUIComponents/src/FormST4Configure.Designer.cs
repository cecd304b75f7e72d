namespace GUIComponents
{
    partial class FormST4Configure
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
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownRACalTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownDECCalTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownActvLvl = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownRASettleLvl = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownDECSettleLvl = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownDelayBetweenMountBumps = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxMountGuideType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownParallelError = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownOrthogonalError = new System.Windows.Forms.NumericUpDown();
            this.checkBoxInvertDEC = new System.Windows.Forms.CheckBox();
            this.checkBoxInvertRA = new System.Windows.Forms.CheckBox();
            this.checkBoxUseCalibrationBox = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownCalibrationBoxSize = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRACalTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDECCalTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActvLvl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRASettleLvl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDECSettleLvl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayBetweenMountBumps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParallelError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOrthogonalError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCalibrationBoxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "RA calibration time (s)";
            // 
            // numericUpDownRACalTime
            // 
            this.numericUpDownRACalTime.Location = new System.Drawing.Point(160, 12);
            this.numericUpDownRACalTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownRACalTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRACalTime.Name = "numericUpDownRACalTime";
            this.numericUpDownRACalTime.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownRACalTime.TabIndex = 1;
            this.numericUpDownRACalTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRACalTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "DEC calibration time (s)";
            // 
            // numericUpDownDECCalTime
            // 
            this.numericUpDownDECCalTime.Location = new System.Drawing.Point(160, 38);
            this.numericUpDownDECCalTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownDECCalTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDECCalTime.Name = "numericUpDownDECCalTime";
            this.numericUpDownDECCalTime.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownDECCalTime.TabIndex = 3;
            this.numericUpDownDECCalTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDECCalTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Activation level";
            // 
            // numericUpDownActvLvl
            // 
            this.numericUpDownActvLvl.Location = new System.Drawing.Point(160, 64);
            this.numericUpDownActvLvl.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownActvLvl.Name = "numericUpDownActvLvl";
            this.numericUpDownActvLvl.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownActvLvl.TabIndex = 5;
            this.numericUpDownActvLvl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownActvLvl.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "RA settle level";
            // 
            // numericUpDownRASettleLvl
            // 
            this.numericUpDownRASettleLvl.Location = new System.Drawing.Point(160, 90);
            this.numericUpDownRASettleLvl.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownRASettleLvl.Name = "numericUpDownRASettleLvl";
            this.numericUpDownRASettleLvl.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownRASettleLvl.TabIndex = 7;
            this.numericUpDownRASettleLvl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRASettleLvl.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "DEC settle level";
            // 
            // numericUpDownDECSettleLvl
            // 
            this.numericUpDownDECSettleLvl.Location = new System.Drawing.Point(160, 116);
            this.numericUpDownDECSettleLvl.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDECSettleLvl.Name = "numericUpDownDECSettleLvl";
            this.numericUpDownDECSettleLvl.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownDECSettleLvl.TabIndex = 9;
            this.numericUpDownDECSettleLvl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDECSettleLvl.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Delay between bumps (ms)";
            // 
            // numericUpDownDelayBetweenMountBumps
            // 
            this.numericUpDownDelayBetweenMountBumps.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDelayBetweenMountBumps.Location = new System.Drawing.Point(160, 142);
            this.numericUpDownDelayBetweenMountBumps.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownDelayBetweenMountBumps.Name = "numericUpDownDelayBetweenMountBumps";
            this.numericUpDownDelayBetweenMountBumps.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownDelayBetweenMountBumps.TabIndex = 11;
            this.numericUpDownDelayBetweenMountBumps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDelayBetweenMountBumps.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 170);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Guide the mount through";
            // 
            // comboBoxMountGuideType
            // 
            this.comboBoxMountGuideType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMountGuideType.FormattingEnabled = true;
            this.comboBoxMountGuideType.Location = new System.Drawing.Point(160, 168);
            this.comboBoxMountGuideType.Name = "comboBoxMountGuideType";
            this.comboBoxMountGuideType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxMountGuideType.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 196);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Parallel error";
            // 
            // numericUpDownParallelError
            // 
            this.numericUpDownParallelError.DecimalPlaces = 1;
            this.numericUpDownParallelError.Location = new System.Drawing.Point(160, 194);
            this.numericUpDownParallelError.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownParallelError.Name = "numericUpDownParallelError";
            this.numericUpDownParallelError.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownParallelError.TabIndex = 15;
            this.numericUpDownParallelError.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownParallelError.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 222);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Orthogonal error";
            // 
            // numericUpDownOrthogonalError
            // 
            this.numericUpDownOrthogonalError.DecimalPlaces = 1;
            this.numericUpDownOrthogonalError.Location = new System.Drawing.Point(160, 220);
            this.numericUpDownOrthogonalError.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownOrthogonalError.Name = "numericUpDownOrthogonalError";
            this.numericUpDownOrthogonalError.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownOrthogonalError.TabIndex = 17;
            this.numericUpDownOrthogonalError.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownOrthogonalError.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            // 
            // checkBoxInvertDEC
            // 
            this.checkBoxInvertDEC.AutoSize = true;
            this.checkBoxInvertDEC.Location = new System.Drawing.Point(15, 247);
            this.checkBoxInvertDEC.Name = "checkBoxInvertDEC";
            this.checkBoxInvertDEC.Size = new System.Drawing.Size(160, 17);
            this.checkBoxInvertDEC.TabIndex = 18;
            this.checkBoxInvertDEC.Text = "Invert DEC after a pier flip";
            this.checkBoxInvertDEC.UseVisualStyleBackColor = true;
            // 
            // checkBoxInvertRA
            // 
            this.checkBoxInvertRA.AutoSize = true;
            this.checkBoxInvertRA.Location = new System.Drawing.Point(15, 273);
            this.checkBoxInvertRA.Name = "checkBoxInvertRA";
            this.checkBoxInvertRA.Size = new System.Drawing.Size(160, 17);
            this.checkBoxInvertRA.TabIndex = 19;
            this.checkBoxInvertRA.Text = "Invert RA after a pier flip";
            this.checkBoxInvertRA.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseCalibrationBox
            // 
            this.checkBoxUseCalibrationBox.AutoSize = true;
            this.checkBoxUseCalibrationBox.Location = new System.Drawing.Point(15, 299);
            this.checkBoxUseCalibrationBox.Name = "checkBoxUseCalibrationBox";
            this.checkBoxUseCalibrationBox.Size = new System.Drawing.Size(160, 17);
            this.checkBoxUseCalibrationBox.TabIndex = 20;
            this.checkBoxUseCalibrationBox.Text = "Use calibration box";
            this.checkBoxUseCalibrationBox.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 326);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Calibration box size (px)";
            // 
            // numericUpDownCalibrationBoxSize
            // 
            this.numericUpDownCalibrationBoxSize.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownCalibrationBoxSize.Location = new System.Drawing.Point(160, 324);
            this.numericUpDownCalibrationBoxSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownCalibrationBoxSize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownCalibrationBoxSize.Name = "numericUpDownCalibrationBoxSize";
            this.numericUpDownCalibrationBoxSize.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownCalibrationBoxSize.TabIndex = 22;
            this.numericUpDownCalibrationBoxSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCalibrationBoxSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(154, 356);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 23;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(235, 356);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 24;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormST4Configure
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(322, 391);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericUpDownCalibrationBoxSize);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.checkBoxUseCalibrationBox);
            this.Controls.Add(this.checkBoxInvertRA);
            this.Controls.Add(this.checkBoxInvertDEC);
            this.Controls.Add(this.numericUpDownOrthogonalError);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numericUpDownParallelError);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBoxMountGuideType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownDelayBetweenMountBumps);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownDECSettleLvl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownRASettleLvl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownActvLvl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownDECCalTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownRACalTime);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormST4Configure";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mount guiding";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRACalTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDECCalTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActvLvl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRASettleLvl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDECSettleLvl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayBetweenMountBumps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParallelError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOrthogonalError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCalibrationBoxSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownRACalTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownDECCalTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownActvLvl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownRASettleLvl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownDECSettleLvl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownDelayBetweenMountBumps;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxMountGuideType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownParallelError;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownOrthogonalError;
        private System.Windows.Forms.CheckBox checkBoxInvertDEC;
        private System.Windows.Forms.CheckBox checkBoxInvertRA;
        private System.Windows.Forms.CheckBox checkBoxUseCalibrationBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDownCalibrationBoxSize;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
