/*
 * Hosts a ZedGraph chart that plots guiding error over time, with a status strip of average and
 * RMS labels and a menu opened from a small button. LogGraph_Load must run before AddPoint or
 * ClearStats, since it creates the four rolling point lists and the curves that wrap them. Each
 * AddPoint call scales values to arcseconds when that mode is on, updates the labels, and appends
 * to all four lists at a time measured from tickStart. It then scrolls and repaints only while
 * drawing is enabled. AddST4Movement adds shaded boxes on the same time base, and ClearGraph
 * resets that time base and removes both points and boxes. Menu handlers switch units, Y range,
 * curve visibility and drawing, and export the error values to CSV.
 */
namespace GUIComponents
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZedGraph;
    using AOUtils;

    /// <summary>
    /// The "Average" curves and lists hold standard deviations, plotted under the "RMS" legend
    /// names.
    /// </summary>
    public class LogGraph : UserControl
    {
        private IContainer components;
        private ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelAverageX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelAverageY;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelVarianceX;
        private System.Windows.Forms.Label labelVarianceY;
        private System.Windows.Forms.Label label6;
        private Panel panel1;
        private Button bt_menu;
        /// <summary>
        /// Countdown used by CalculateVariance; it starts equal to VarianceDivider and is reset to
        /// it each time it reaches zero.
        /// </summary>
        private int currentVarianceDivider=60; 
        /// <summary>
        /// Mirrors the checked state of the graph drawing menu item, and both AddPoint and
        /// AddST4Movement read it.
        /// </summary>
        private bool DrawGraph=true;
        private bool showErrorsInArcsecond;
        /// <summary>
        /// Multiplier used in arcsecond mode. It is read from the current profile only when that
        /// mode is switched on, so a changed profile takes effect after toggling the mode.
        /// </summary>
        private float sampling;
        /// <summary>
        /// Environment.TickCount value taken as time zero for both points and correction boxes.
        /// </summary>
        private int tickStart;
        private int VarianceDivider=60;
        private ToolStripMenuItem showAverageToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exportLogToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem clearStatsToolStripMenuItem;
        /// <summary>
        /// Each curve below wraps the list declared after it, and both are created in
        /// LogGraph_Load.
        /// </summary>
        private LineItem XAverage;
        private LineItem XError;
        private RollingPointPairList XAverageList;
        private RollingPointPairList XErrorList;
        private LineItem YAverage;
        private LineItem YError;
        private RollingPointPairList YAverageList;
        private RollingPointPairList YErrorList;

        public LogGraph()
        {
            this.InitializeComponent();
            // Starts in px mode, matching the unchecked arcsecond menu item.
            this.showErrorsInArcsecond = false;
        }

        /// <summary>
        /// Needs LogGraph_Load to have run first, since the point lists are created there.
        /// </summary>
        public void AddPoint(float x, float y, float xCamera, float yCamera, float xCorr, float yCorr, 
            float averageX, float averageY, float stdDevX, float stdDevY)
        {
            // In arcsecond mode every plotted and shown value is multiplied by the profile
            // sampling, e.g. 2 px at 1.5 gives 3.0.
            if (this.showErrorsInArcsecond)
            {
                x *= this.sampling;
                y *= this.sampling;
                xCamera *= this.sampling;
                yCamera *= this.sampling;
                averageX *= this.sampling;
                averageY *= this.sampling;
                stdDevX *= this.sampling;
                stdDevY *= this.sampling;
            }
            // The labels show the caller's standard deviations and averages rounded to 2 places,
            // e.g. 1.23456 shows as 1.23.
            labelVarianceX.Text = Math.Round(stdDevX, 2).ToString();
            labelVarianceY.Text = Math.Round(stdDevY, 2).ToString();
            labelAverageX.Text = Convert.ToString(Math.Round(averageX, 2));
            labelAverageY.Text = Convert.ToString(Math.Round(averageY, 2));
            // TickCount is in milliseconds, so 45,500 ms after tickStart plots at 45.5 s.
            // tickStart is set only by ClearGraph; before that the time base is system start.
            double seconds = (Environment.TickCount - this.tickStart) / 1000.0;
            // All four lists get a point at the same time value, which keeps their counts equal
            // for export and for CalculateVariance.
            this.XErrorList.Add(seconds, x);
            this.YErrorList.Add(seconds, y);
            this.XAverageList.Add(seconds, stdDevX);
            this.YAverageList.Add(seconds, stdDevY);
            // Points are stored even with drawing off; only the scroll and repaint are skipped.
            if(this.DrawGraph){
	            Scale xScale = this.zedGraphControl1.GraphPane.XAxis.Scale;
	            // Scrolls once the newest point is within one major step of the right edge. With
	            // MajorStep 5 and Max 30, a point at 26 gives a window of 1 to 31, keeping 30 s
	            // wide.
	            if (seconds > (xScale.Max - xScale.MajorStep))
	            {
	                xScale.Max = seconds + xScale.MajorStep;
	                xScale.Min = xScale.Max - 30.0;
	            }
	            // Recomputes auto ranges, so the Y axis follows the data when "Auto" is on.
	            this.zedGraphControl1.AxisChange();
	            this.zedGraphControl1.Invalidate();
            }
        }

        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Leaves Auto as the single checked scale item, as the fixed range handlers do.
            this.ClearCheckBoxScale();
            autoToolStripMenuItem.Checked = true;
            Scale scale = this.zedGraphControl1.GraphPane.YAxis.Scale;
            // Both auto flags on let the next AxisChange fit the Y range to the data again;
            // AddPoint calls AxisChange for each drawn point, so the range keeps following.
            scale.MaxAuto = true;
            scale.MinAuto = true;
            this.zedGraphControl1.AxisChange();
            this.zedGraphControl1.Invalidate();
        }

        private void bt_menu_Click(object sender, EventArgs e)
        {
            // Opens the menu beside the + button rather than at the mouse pointer, 15 px right of
            // the button's top-left corner.
            this.contextMenuStrip1.Show(this.bt_menu, 15, 0);
        }

        private void CalculateVariance()
        {
            // With a divider of 60, only one call in 60 recomputes the labels; the other calls
            // just count down.
            this.currentVarianceDivider--;
            if (this.currentVarianceDivider <= 0)
            {
                this.currentVarianceDivider = this.VarianceDivider;
                // Relies on the curve order set in LogGraph_Load, where X error is added first and
                // Y error second.
                LineItem xCurve = this.zedGraphControl1.GraphPane.CurveList[0] as LineItem;
                LineItem yCurve = this.zedGraphControl1.GraphPane.CurveList[1] as LineItem;
                IPointListEdit xPoints = xCurve.Points as IPointListEdit;
                IPointListEdit yPoints = yCurve.Points as IPointListEdit;
                int count = xPoints.Count;
                int sampleCount = 100;
                float sumSquaresX = 0f;
                float sumSquaresY = 0f;
                float meanX = 0f;
                float meanY = 0f;
                for (int i = count - 1; i < (count - sampleCount); i--)
                {
                    //this would be for the average
                    meanX += (float)xPoints[i].Y;
                    meanY += (float)yPoints[i].Y;
                }
                meanX /= sampleCount;
                meanY /= sampleCount;
                // Averages the squared deviations from the mean over all count stored points and
                // takes the root, e.g. deviations 1 and -1 give sqrt(2 / 2) = 1.0.
                for (int j = 0; j < count; j++)
                {
                    //this would be for the rms
                    sumSquaresX += (float)Math.Pow(xPoints[j].Y - meanX, 2.0);
                    sumSquaresY += (float)Math.Pow(yPoints[j].Y - meanY, 2.0);
                }
                // AddPoint also writes these labels, so whichever call runs last sets the shown
                // value.
                this.labelVarianceX.Text = Math.Round(Math.Sqrt(sumSquaresX / count), 2).ToString();
                this.labelVarianceY.Text = Math.Round(Math.Sqrt(sumSquaresY / count), 2).ToString();
            }
        }

        private void clearStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ClearStats();
        }

        /// <summary>
        /// Empties both the backing lists and the curves. Labels, time base and correction boxes
        /// are left as they are.
        /// </summary>
        public void ClearStats()
        {
            // The time base is left alone, so new points continue at the current time rather than
            // from 0.
            this.XErrorList.Clear();
            this.YErrorList.Clear();
            this.XAverageList.Clear();
            this.YAverageList.Clear();
            this.XError.Clear();
            this.YError.Clear();
            this.XAverage.Clear();
            this.YAverage.Clear();   
        }

        /// <summary>
        /// Resets the time base first, so new points start at 0 in the restored 0 to 30 s window.
        /// Also removes all correction boxes and their labels.
        /// </summary>
        public void ClearGraph()
        {
            tickStart = Environment.TickCount;
            ClearStats();
            this.zedGraphControl1.GraphPane.GraphObjList.Clear();
            // No repaint is requested here; the restored window appears once the control next
            // redraws.
            this.zedGraphControl1.GraphPane.XAxis.Scale.Min = 0;
            this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 30;
        }

        /// <summary>
        /// The four Y scale items work as one choice: callers clear all, then check one.
        /// </summary>
        private void ClearCheckBoxScale()
        {
            this.autoToolStripMenuItem.Checked = false;
            this.toolStripMenuItem2.Checked = false;
            this.toolStripMenuItem3.Checked = false;
            this.toolStripMenuItem4.Checked = false;
        }

        /// <summary>
        /// Symmetric range with a 10% margin, e.g. ampl 5 gives -5.5 to 5.5.
        /// </summary>
        private void ChangeYScale(float ampl)
        {
            Scale scale = this.zedGraphControl1.GraphPane.YAxis.Scale;
            scale.Max = 1.10 * ampl;
            scale.Min = -1.10 * ampl;
            // AxisChange and Invalidate apply the new range at once, instead of waiting for the
            // next drawn point.
            this.zedGraphControl1.AxisChange();
            this.zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// Affects only later points and corrections; it does not redraw what is already stored.
        /// </summary>
        private void enableGraphDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check is flipped first, and DrawGraph then copies it, so the two never
            // disagree.
            this.enableGraphDrawingToolStripMenuItem.Checked = !this.enableGraphDrawingToolStripMenuItem.Checked;
            this.DrawGraph = this.enableGraphDrawingToolStripMenuItem.Checked;
        }

        
        /// <summary>
        /// Exports only the Y values of the error curves, in the current unit (px or arcsec),
        /// without time. X and Y always gain points together in AddPoint, so the X count serves
        /// both.
        /// </summary>
        private void exportLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog exports nothing.
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Both arrays use the X count.
                string[] x = new string[this.XError.Points.Count];
                string[] y = new string[this.XError.Points.Count];
                for (int i = 0; i < this.XError.Points.Count; i++)
                {
                    // Rounded to 4 places and formatted with the current culture.
                    x[i] = Math.Round(this.XError.Points[i].Y, 4).ToString();
                    y[i] = Math.Round(this.YError.Points[i].Y, 4).ToString();
                }
                // Hands the chosen path and the two value arrays to CSVExporter.
                CSVExporter.ExportToCSV(this.saveFileDialog1.FileName, x, y);
            }
        }

        /// <summary>
        /// Builds the chart, the label strip and the context menu with its Y scale submenu, and
        /// wires each click handler. The Auto, Show RMS and graph drawing items start checked,
        /// which matches the Y axis starting on auto range, the RMS curves starting visible and
        /// DrawGraph starting true.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.label1 = new System.Windows.Forms.Label();
            this.labelAverageX = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAverageY = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelVarianceX = new System.Windows.Forms.Label();
            this.labelVarianceY = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_menu = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showErrorsInArcsecondsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.showAverageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yAxisScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.enableGraphDrawingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zedGraphControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zedGraphControl1.Location = new System.Drawing.Point(0, 0);
            this.zedGraphControl1.Margin = new System.Windows.Forms.Padding(5);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0;
            this.zedGraphControl1.ScrollMaxX = 0;
            this.zedGraphControl1.ScrollMaxY = 0;
            this.zedGraphControl1.ScrollMaxY2 = 0;
            this.zedGraphControl1.ScrollMinX = 0;
            this.zedGraphControl1.ScrollMinY = 0;
            this.zedGraphControl1.ScrollMinY2 = 0;
            this.zedGraphControl1.Size = new System.Drawing.Size(620, 211);
            this.zedGraphControl1.TabIndex = 1;
            this.zedGraphControl1.Load += new System.EventHandler(this.zedGraphControl1_Load);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Average X:";
            // 
            // labelAverageX
            // 
            this.labelAverageX.AutoSize = true;
            this.labelAverageX.Location = new System.Drawing.Point(83, 2);
            this.labelAverageX.Name = "labelAverageX";
            this.labelAverageX.Size = new System.Drawing.Size(20, 16);
            this.labelAverageX.TabIndex = 3;
            this.labelAverageX.Text = "---";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(127, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Average Y:";
            // 
            // labelAverageY
            // 
            this.labelAverageY.AutoSize = true;
            this.labelAverageY.Location = new System.Drawing.Point(207, 2);
            this.labelAverageY.Name = "labelAverageY";
            this.labelAverageY.Size = new System.Drawing.Size(20, 16);
            this.labelAverageY.TabIndex = 5;
            this.labelAverageY.Text = "---";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(305, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "RMS X:";
            // 
            // labelVarianceX
            // 
            this.labelVarianceX.AutoSize = true;
            this.labelVarianceX.Location = new System.Drawing.Point(363, 2);
            this.labelVarianceX.Name = "labelVarianceX";
            this.labelVarianceX.Size = new System.Drawing.Size(20, 16);
            this.labelVarianceX.TabIndex = 7;
            this.labelVarianceX.Text = "---";
            // 
            // labelVarianceY
            // 
            this.labelVarianceY.AutoSize = true;
            this.labelVarianceY.Location = new System.Drawing.Point(498, 2);
            this.labelVarianceY.Name = "labelVarianceY";
            this.labelVarianceY.Size = new System.Drawing.Size(20, 16);
            this.labelVarianceY.TabIndex = 9;
            this.labelVarianceY.Text = "---";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(439, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "RMS Y:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.bt_menu);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelVarianceY);
            this.panel1.Controls.Add(this.labelAverageX);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelVarianceX);
            this.panel1.Controls.Add(this.labelAverageY);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 214);
            this.panel1.MinimumSize = new System.Drawing.Size(400, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 23);
            this.panel1.TabIndex = 10;
            // 
            // bt_menu
            // 
            this.bt_menu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_menu.Location = new System.Drawing.Point(595, 0);
            this.bt_menu.Name = "bt_menu";
            this.bt_menu.Size = new System.Drawing.Size(22, 23);
            this.bt_menu.TabIndex = 10;
            this.bt_menu.Text = "+";
            this.bt_menu.UseVisualStyleBackColor = true;
            this.bt_menu.Click += new System.EventHandler(this.bt_menu_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setResolutionToolStripMenuItem,
            this.showErrorsInArcsecondsToolStripMenuItem,
            this.toolStripSeparator1,
            this.showAverageToolStripMenuItem,
            this.exportLogToolStripMenuItem,
            this.clearStatsToolStripMenuItem,
            this.yAxisScaleToolStripMenuItem,
            this.toolStripSeparator2,
            this.enableGraphDrawingToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(212, 192);
            // 
            // setResolutionToolStripMenuItem
            // 
            this.setResolutionToolStripMenuItem.Name = "setResolutionToolStripMenuItem";
            this.setResolutionToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.setResolutionToolStripMenuItem.Text = "Set resolution";
            this.setResolutionToolStripMenuItem.Click += new System.EventHandler(this.setResolutionToolStripMenuItem_Click);
            // 
            // showErrorsInArcsecondsToolStripMenuItem
            // 
            this.showErrorsInArcsecondsToolStripMenuItem.Name = "showErrorsInArcsecondsToolStripMenuItem";
            this.showErrorsInArcsecondsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.showErrorsInArcsecondsToolStripMenuItem.Text = "Show errors in arcseconds";
            this.showErrorsInArcsecondsToolStripMenuItem.Click += new System.EventHandler(this.showErrorsInArcsecondsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // showAverageToolStripMenuItem
            // 
            this.showAverageToolStripMenuItem.Checked = true;
            this.showAverageToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showAverageToolStripMenuItem.Name = "showAverageToolStripMenuItem";
            this.showAverageToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.showAverageToolStripMenuItem.Text = "Show RMS";
            this.showAverageToolStripMenuItem.Click += new System.EventHandler(this.showAverageToolStripMenuItem_Click);
            // 
            // exportLogToolStripMenuItem
            // 
            this.exportLogToolStripMenuItem.Name = "exportLogToolStripMenuItem";
            this.exportLogToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.exportLogToolStripMenuItem.Text = "Export Log";
            this.exportLogToolStripMenuItem.Click += new System.EventHandler(this.exportLogToolStripMenuItem_Click);
            // 
            // clearStatsToolStripMenuItem
            // 
            this.clearStatsToolStripMenuItem.Name = "clearStatsToolStripMenuItem";
            this.clearStatsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.clearStatsToolStripMenuItem.Text = "Clear Stats";
            this.clearStatsToolStripMenuItem.Click += new System.EventHandler(this.clearStatsToolStripMenuItem_Click);
            // 
            // yAxisScaleToolStripMenuItem
            // 
            this.yAxisScaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.yAxisScaleToolStripMenuItem.Name = "yAxisScaleToolStripMenuItem";
            this.yAxisScaleToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.yAxisScaleToolStripMenuItem.Text = "Y axis scale";
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Checked = true;
            this.autoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            this.autoToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.autoToolStripMenuItem.Text = "Auto";
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem2.Text = "+/- 2";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem3.Text = "+/- 5";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem4.Text = "+/- 10";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(208, 6);
            // 
            // enableGraphDrawingToolStripMenuItem
            // 
            this.enableGraphDrawingToolStripMenuItem.Checked = true;
            this.enableGraphDrawingToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableGraphDrawingToolStripMenuItem.Name = "enableGraphDrawingToolStripMenuItem";
            this.enableGraphDrawingToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.enableGraphDrawingToolStripMenuItem.Text = "Enable graph drawing";
            this.enableGraphDrawingToolStripMenuItem.Click += new System.EventHandler(this.enableGraphDrawingToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.Filter = "CSV files|*.csv";
            // 
            // LogGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zedGraphControl1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LogGraph";
            this.Size = new System.Drawing.Size(620, 237);
            this.Load += new System.EventHandler(this.LogGraph_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void LogGraph_Load(object sender, EventArgs e)
        {
            GraphPane pane = this.zedGraphControl1.GraphPane;
            pane.Title.Text = "Guide log\n";
            pane.XAxis.Title.Text = "Time(s)";
            // The unit text starts in px, and the arcsecond toggle rewrites it when the unit
            // changes.
            pane.YAxis.Title.Text = "Guide error (px)";
            // Each list keeps at most 2400 points; older ones are dropped as new ones arrive.
            this.XErrorList = new RollingPointPairList(2400);
            this.YErrorList = new RollingPointPairList(2400);
            this.XAverageList = new RollingPointPairList(2400);
            this.YAverageList = new RollingPointPairList(2400);
            // Curve order matters: index 0 is X error and 1 is Y error.
            this.XError = pane.AddCurve("X Error", this.XErrorList, Color.Blue, SymbolType.None);
            this.YError = pane.AddCurve("Y Error", this.YErrorList, Color.Red, SymbolType.None);
            // The RMS curves follow at indexes 2 and 3 and carry the stdDev values passed to
            // AddPoint.
            this.XAverage = pane.AddCurve("X RMS", this.XAverageList, Color.Black, SymbolType.None);
            this.YAverage = pane.AddCurve("Y RMS", this.YAverageList, Color.Pink, SymbolType.None);
            // Starts at the same 30 s width that AddPoint keeps when scrolling.
            pane.XAxis.Scale.Min = 0.0;
            pane.XAxis.Scale.Max = 30.0;
            pane.XAxis.Scale.MinorStep = 1.0;
            pane.XAxis.Scale.MajorStep = 5.0;
            // Applies the scale settings and an initial auto Y range before the first paint.
            this.zedGraphControl1.AxisChange();
        }

        /// <summary>
        /// Marks a correction on the timeline as a box from the current time. Its width is the
        /// duration in seconds, e.g. 250 ms gives 0.25 s.
        /// </summary>
        public void AddST4Movement(int axisDirection, float duration)
        {
            if (this.DrawGraph)
            {
                // Uses the same time base as AddPoint, so each box lines up with the points logged
                // at that moment.
                double seconds = (Environment.TickCount - this.tickStart) / 1000.0;
                // Top at 100 with height 200, so the box covers Y from 100 down to -100.
                BoxObj box = new BoxObj(seconds, 100.0, duration / 1000f, 200.0);
                box.ZOrder = ZOrder.D_BehindAxis;
                Color color = Color.LightPink;
                string label = "";
                // Values other than 1 to 4 keep light pink and an empty label.
                switch (axisDirection)
                {
                    case 1:
                        color = Color.LightBlue;
                        label = "RA Plus";
                        break;

                    case 2:
                        color = Color.LightSalmon;
                        label = "DEC Plus";
                        break;

                    case 3:
                        color = Color.LightYellow;
                        label = "DEC Minus";
                        break;

                    case 4:
                        color = Color.DarkBlue;
                        label = "RA Minus";
                        break;
                }
                // Alpha 100 lets the error curves show through the box.
                box.Fill.Color = Color.FromArgb(100, color.R, color.G, color.B);
                // The direction name travels with the box in its Tag.
                box.Tag = label;
                // Clipping keeps boxes that have scrolled partly out of the 30 s window inside the
                // chart area.
                box.IsClippedToChartRect = true;
                // The label is placed at the box's left edge, at Y value 1.0 in axis units.
                TextObj text = new TextObj(label, seconds, 1.0);
                // Shrinks the label's font 2 points below its default.
                text.FontSpec.Size -= 2f;
                // These objects are never trimmed; they build up until ClearGraph.
                this.zedGraphControl1.GraphPane.GraphObjList.Add(box);
                this.zedGraphControl1.GraphPane.GraphObjList.Add(text);
            }
        }

        private void setResolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally, so this handler waits until the dialog closes, and nothing is read
            // back from it here.
            FormSetResolution resolution = new FormSetResolution();
            resolution.ShowDialog();
            // The dialog is disposed once its modal run has closed.
            resolution.Dispose();
        }

        private void showAverageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only visibility changes; AddPoint keeps adding points to the hidden RMS curves.
            this.showAverageToolStripMenuItem.Checked = !this.showAverageToolStripMenuItem.Checked;
            this.XAverage.IsVisible = this.showAverageToolStripMenuItem.Checked;
            this.YAverage.IsVisible = this.showAverageToolStripMenuItem.Checked;
        }

        private void showCorrectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stats are cleared on every switch so px and arcsec points never share a curve.
        /// </summary>
        private void showErrorsInArcsecondsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item is toggled first, and its new checked state decides which branch runs.
            this.showErrorsInArcsecondsToolStripMenuItem.Checked = !this.showErrorsInArcsecondsToolStripMenuItem.Checked;
            if (this.showErrorsInArcsecondsToolStripMenuItem.Checked)
            {
                DataSetConfigurations.ProfileRow currentProfile = ConfigurationManagement.GetCurrentProfile();
                if (currentProfile != null)
                {
	                try
	                {
	                    // Sampling is read before anything else, so if it throws, the title, stats
	                    // and menu item stay in px.
	                    this.sampling = currentProfile.Sampling;
	                    // Redraws so the new axis title shows at once.
	                    this.zedGraphControl1.GraphPane.YAxis.Title.Text = "Guide error (arcsec)";
                        this.zedGraphControl1.AxisChange();
                        this.zedGraphControl1.Invalidate();
	                    this.showErrorsInArcsecond = true;
	                    this.ClearStats();
	                }
	                catch
	                {
	                    // Any exception in the block unchecks the item and keeps px mode, so the
	                    // flag and the menu agree.
	                    this.showErrorsInArcsecond = false;
	                    this.showErrorsInArcsecondsToolStripMenuItem.Checked = false;
	                }
                }
            }
            else
            {
                // Returning to px clears the stats too, so arcsec points are not left on the px
                // curves.
                this.showErrorsInArcsecond = false;
                this.zedGraphControl1.GraphPane.YAxis.Title.Text = "Guide error (px)";
                this.ClearStats();
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.ClearCheckBoxScale();
            this.toolStripMenuItem2.Checked = true;
            // Gives a fixed range of -2.2 to 2.2.
            this.ChangeYScale(2f);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.ClearCheckBoxScale();
            this.toolStripMenuItem3.Checked = true;
            this.ChangeYScale(5f);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            this.ClearCheckBoxScale();
            this.toolStripMenuItem4.Checked = true;
            // Gives a fixed range of -11 to 11.
            this.ChangeYScale(10f);
        }

        /// <summary>
        /// Wired to the chart's Load event in InitializeComponent; all pane setup is done in
        /// LogGraph_Load.
        /// </summary>
        private void zedGraphControl1_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu, which was created with it; the base
            // class disposes the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These fields, like those at the top, are created and wired in InitializeComponent.
        /// </summary>
        private ToolStripMenuItem setResolutionToolStripMenuItem;
        private ToolStripMenuItem showErrorsInArcsecondsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem yAxisScaleToolStripMenuItem;
        private ToolStripMenuItem autoToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem enableGraphDrawingToolStripMenuItem;
    }
}
