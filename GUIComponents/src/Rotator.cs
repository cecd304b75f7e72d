/*
 * A WinForms user control that drives an ASCOM instrument rotator through the AOUtils.ASCOMRotator
 * held in R, with connect, setup, absolute and 10 degree moves, halt, and field de-rotation.
 * Connect and refresh enable or disable the move panel, the setup button and the de-rotator group
 * from R.Connected. RefreshRADECStatus then decides whether the manual RA and DEC inputs stay
 * editable, based on whether the Mount answers a Latitude query. Moves start timer1, which polls
 * the device until it stops and then raises RotatorHasNewAngle. The Start button toggles
 * de-rotation, feeding R with site and target data in radians taken from the profile, from event
 * subscribers or from the manual inputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AOUtils;
namespace GUIComponents
{
	/// <summary>
	/// Code to control a generil ASCOM compliant Instrument Rotator system.
	/// </summary>
	public class Rotator : System.Windows.Forms.UserControl
	{
		#region delegates and events
		public delegate void RotatorHasNewAngleDelegate();
		/// <summary>
		/// Raised after a halt, and when timer1 finds the rotator no longer moving.
		/// </summary>
		public event RotatorHasNewAngleDelegate RotatorHasNewAngle;

		public delegate void RotatorIsConnectedDelegate();
		public event RotatorIsConnectedDelegate RotatorIsConnected;

		public delegate void BeforeRotatorConnectionDelegate();
		public event BeforeRotatorConnectionDelegate BeforeRotatorConnection;

		public delegate void BeforeDeRotationDelegate();
		public event BeforeDeRotationDelegate BeforeDeRotation;

		public delegate void RequestTelescopeInfoDelegate();
		/// <summary>
		/// Raised by RefreshTelescopeData after the profile defaults are loaded, so subscribers can
		/// overwrite the public position fields and the Has flags before they are read.
		/// </summary>
		public event RequestTelescopeInfoDelegate RequestTelescopeInfo;

		public delegate void DeRotationStartDelegate();
		public event DeRotationStartDelegate DeRotationStart;

		public delegate void DeRotationStopDelegate();
		public event DeRotationStopDelegate DeRotationStop;
		#endregion

		#region class variables
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bt_Rotate;
		private System.Windows.Forms.NumericUpDown numericUpDownAngle;
		private System.Windows.Forms.Button bt_Connect;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button bt_Minus10;
		private System.Windows.Forms.Button bt_PlusTen;
		private System.Windows.Forms.Button bt_Halt;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownRA;
		private System.Windows.Forms.NumericUpDown numericUpDownDEC;
		private System.Windows.Forms.Button bt_Start;
		private System.Windows.Forms.Button bt_refreshStatus;
		private System.Windows.Forms.Button bt_setup;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timer1;

		private AOUtils.ASCOMRotator R;
		public AOUtils.ASCOMMount Mount;
		private bool IsDeRotating;
		/// <summary>
		/// These three flags start false and are only read here; bt_Start_Click and
		/// RefreshTelescopeData use them to choose between telescope values and the manual inputs.
		/// </summary>
		public bool HasAllTelescopeData;
		public bool HasRADECInfo;
		public bool HasLatLongInfo;
		/// <summary>
		/// RA is in hours and the others in degrees; bt_Start_Click converts them to radians before
		/// passing them to R.
		/// </summary>
		public float RA, DEC, Latitude, Longitude, Azimuth, Altitude, Timezone;
		private float Rate;
		private int SecondsBetweenUpdates;
		private DateTime LastUpdateTime;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button buttonLocation;
		private System.Windows.Forms.Timer timerDeRotator;
		private System.Windows.Forms.CheckBox checkBoxReverse;
		#endregion

		/// <summary>
		/// The components container owns both timers, so they are disposed here; the rotator in R
		/// is released separately by Disconnect.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bt_Rotate = new System.Windows.Forms.Button();
			this.numericUpDownAngle = new System.Windows.Forms.NumericUpDown();
			this.bt_Connect = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.bt_Minus10 = new System.Windows.Forms.Button();
			this.bt_PlusTen = new System.Windows.Forms.Button();
			this.bt_Halt = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxReverse = new System.Windows.Forms.CheckBox();
			this.buttonLocation = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownRA = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownDEC = new System.Windows.Forms.NumericUpDown();
			this.bt_Start = new System.Windows.Forms.Button();
			this.bt_setup = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.bt_refreshStatus = new System.Windows.Forms.Button();
			this.timerDeRotator = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngle)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDEC)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bt_Rotate
			// 
			this.bt_Rotate.Location = new System.Drawing.Point(6, 28);
			this.bt_Rotate.Name = "bt_Rotate";
			this.bt_Rotate.Size = new System.Drawing.Size(71, 23);
			this.bt_Rotate.TabIndex = 1;
			this.bt_Rotate.Text = "Rotate to";
			this.bt_Rotate.UseVisualStyleBackColor = true;
			this.bt_Rotate.Click += new System.EventHandler(this.bt_Rotate_Click);
			// 
			// numericUpDownAngle
			// 
			this.numericUpDownAngle.DecimalPlaces = 2;
			this.numericUpDownAngle.Location = new System.Drawing.Point(83, 30);
			this.numericUpDownAngle.Maximum = new decimal(new int[] {
            35999,
            0,
            0,
            131072});
			this.numericUpDownAngle.Name = "numericUpDownAngle";
			this.numericUpDownAngle.Size = new System.Drawing.Size(52, 20);
			this.numericUpDownAngle.TabIndex = 2;
			// 
			// bt_Connect
			// 
			this.bt_Connect.Location = new System.Drawing.Point(6, 3);
			this.bt_Connect.Name = "bt_Connect";
			this.bt_Connect.Size = new System.Drawing.Size(106, 23);
			this.bt_Connect.TabIndex = 3;
			this.bt_Connect.Text = "Connect Rotator";
			this.bt_Connect.UseVisualStyleBackColor = true;
			this.bt_Connect.Click += new System.EventHandler(this.bt_Connect_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Current Angle:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(86, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "0º";
			// 
			// bt_Minus10
			// 
			this.bt_Minus10.Location = new System.Drawing.Point(52, 57);
			this.bt_Minus10.Name = "bt_Minus10";
			this.bt_Minus10.Size = new System.Drawing.Size(40, 23);
			this.bt_Minus10.TabIndex = 6;
			this.bt_Minus10.Text = "+10 º";
			this.bt_Minus10.UseVisualStyleBackColor = true;
			this.bt_Minus10.Click += new System.EventHandler(this.bt_Minus10_Click);
			// 
			// bt_PlusTen
			// 
			this.bt_PlusTen.Location = new System.Drawing.Point(6, 58);
			this.bt_PlusTen.Name = "bt_PlusTen";
			this.bt_PlusTen.Size = new System.Drawing.Size(40, 23);
			this.bt_PlusTen.TabIndex = 7;
			this.bt_PlusTen.Text = "-10 º";
			this.bt_PlusTen.UseVisualStyleBackColor = true;
			this.bt_PlusTen.Click += new System.EventHandler(this.bt_PlusTen_Click);
			// 
			// bt_Halt
			// 
			this.bt_Halt.Location = new System.Drawing.Point(141, 28);
			this.bt_Halt.Name = "bt_Halt";
			this.bt_Halt.Size = new System.Drawing.Size(48, 23);
			this.bt_Halt.TabIndex = 8;
			this.bt_Halt.Text = "Halt";
			this.bt_Halt.UseVisualStyleBackColor = true;
			this.bt_Halt.Click += new System.EventHandler(this.bt_Halt_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxReverse);
			this.groupBox1.Controls.Add(this.buttonLocation);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.numericUpDownRA);
			this.groupBox1.Controls.Add(this.numericUpDownDEC);
			this.groupBox1.Controls.Add(this.bt_Start);
			this.groupBox1.Location = new System.Drawing.Point(214, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(113, 151);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Field De-Rotator";
			// 
			// checkBoxReverse
			// 
			this.checkBoxReverse.AutoSize = true;
			this.checkBoxReverse.Location = new System.Drawing.Point(6, 131);
			this.checkBoxReverse.Name = "checkBoxReverse";
			this.checkBoxReverse.Size = new System.Drawing.Size(66, 17);
			this.checkBoxReverse.TabIndex = 14;
			this.checkBoxReverse.Text = "Reverse";
			this.checkBoxReverse.UseVisualStyleBackColor = true;
			// 
			// buttonLocation
			// 
			this.buttonLocation.Location = new System.Drawing.Point(6, 102);
			this.buttonLocation.Name = "buttonLocation";
			this.buttonLocation.Size = new System.Drawing.Size(95, 23);
			this.buttonLocation.TabIndex = 13;
			this.buttonLocation.Text = "Location";
			this.buttonLocation.UseVisualStyleBackColor = true;
			this.buttonLocation.Click += new System.EventHandler(this.buttonLocation_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 49);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(39, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "DEC(º)";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "RA(h)";
			// 
			// numericUpDownRA
			// 
			this.numericUpDownRA.DecimalPlaces = 2;
			this.numericUpDownRA.Location = new System.Drawing.Point(45, 21);
			this.numericUpDownRA.Maximum = new decimal(new int[] {
            -518168577,
            55,
            0,
            655360});
			this.numericUpDownRA.Name = "numericUpDownRA";
			this.numericUpDownRA.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownRA.TabIndex = 2;
			this.numericUpDownRA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownRA.ValueChanged += new System.EventHandler(this.numericUpDownRA_ValueChanged);
			// 
			// numericUpDownDEC
			// 
			this.numericUpDownDEC.DecimalPlaces = 1;
			this.numericUpDownDEC.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownDEC.Location = new System.Drawing.Point(45, 47);
			this.numericUpDownDEC.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.numericUpDownDEC.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
			this.numericUpDownDEC.Name = "numericUpDownDEC";
			this.numericUpDownDEC.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownDEC.TabIndex = 1;
			this.numericUpDownDEC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// bt_Start
			// 
			this.bt_Start.Location = new System.Drawing.Point(6, 73);
			this.bt_Start.Name = "bt_Start";
			this.bt_Start.Size = new System.Drawing.Size(95, 23);
			this.bt_Start.TabIndex = 0;
			this.bt_Start.Text = "Start";
			this.bt_Start.UseVisualStyleBackColor = true;
			this.bt_Start.Click += new System.EventHandler(this.bt_Start_Click);
			// 
			// bt_setup
			// 
			this.bt_setup.Enabled = false;
			this.bt_setup.Location = new System.Drawing.Point(6, 34);
			this.bt_setup.Name = "bt_setup";
			this.bt_setup.Size = new System.Drawing.Size(106, 23);
			this.bt_setup.TabIndex = 11;
			this.bt_setup.Text = "Setup";
			this.bt_setup.UseVisualStyleBackColor = true;
			this.bt_setup.Click += new System.EventHandler(this.bt_setup_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.bt_Rotate);
			this.panel1.Controls.Add(this.numericUpDownAngle);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.bt_Halt);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.bt_PlusTen);
			this.panel1.Controls.Add(this.bt_Minus10);
			this.panel1.Enabled = false;
			this.panel1.Location = new System.Drawing.Point(1, 63);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(202, 88);
			this.panel1.TabIndex = 12;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(167, 5);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "Idle";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(131, 5);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(40, 13);
			this.label7.TabIndex = 9;
			this.label7.Text = "Status:";
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// bt_refreshStatus
			// 
			this.bt_refreshStatus.Enabled = false;
			this.bt_refreshStatus.Image = global::GUIComponents.Properties.Resources.Refresh_transp;
			this.bt_refreshStatus.Location = new System.Drawing.Point(118, 3);
			this.bt_refreshStatus.Name = "bt_refreshStatus";
			this.bt_refreshStatus.Size = new System.Drawing.Size(28, 23);
			this.bt_refreshStatus.TabIndex = 10;
			this.bt_refreshStatus.UseVisualStyleBackColor = true;
			this.bt_refreshStatus.Click += new System.EventHandler(this.bt_refreshStatus_Click);
			// 
			// timerDeRotator
			// 
			this.timerDeRotator.Interval = 5000;
			this.timerDeRotator.Tick += new System.EventHandler(this.timerDeRotator_Tick);
			// 
			// Rotator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.bt_setup);
			this.Controls.Add(this.bt_refreshStatus);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.bt_Connect);
			this.Name = "Rotator";
			this.Size = new System.Drawing.Size(338, 157);
			this.Load += new System.EventHandler(this.Rotator_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngle)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDEC)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region constructor
		/// <summary>
		/// The four events raised without a null check get an empty handler here, so raising them
		/// always has a target; RequestTelescopeInfo, DeRotationStart and DeRotationStop are
		/// checked for null instead.
		/// </summary>
		public Rotator()
		{
			InitializeComponent();
			this.R = new ASCOMRotator();

			RotatorHasNewAngle+=new Rotator.RotatorHasNewAngleDelegate(Rotator_RotatorHasNewAngle);
			RotatorIsConnected+=new Rotator.RotatorIsConnectedDelegate(Rotator_RotatorIsConnected);
			BeforeDeRotation+=new Rotator.BeforeDeRotationDelegate(Rotator_BeforeDeRotation);
			BeforeRotatorConnection+=new Rotator.BeforeRotatorConnectionDelegate(Rotator_BeforeRotatorConnection);
			IsDeRotating=false;
			HasAllTelescopeData=false;
			HasRADECInfo=false;
			HasLatLongInfo=false;
		}
		#endregion

		#region event handlers
		private void Rotator_BeforeRotatorConnection()
		{
			
		}

		private void Rotator_BeforeDeRotation()
		{
			
		}

		private void Rotator_RotatorIsConnected()
		{
			
		}

		private void Rotator_RotatorHasNewAngle()
		{
			
		}
		#endregion

		#region initialization
		/// <summary>
		/// Stores the mount and reuses the refresh handler, so the buttons and RA/DEC inputs match
		/// the current connection state from the start.
		/// </summary>
		public void Init(ASCOMMount m)
		{
			Mount = m;
			// in the beginning we want to adapt the interface to the connection state,
			// so we call the Refresh Button event handler
			bt_refreshStatus_Click(this,null);
		}

		/// <summary>
		/// Unlike Init, this only stores the mount and does not refresh the interface.
		/// </summary>
		public void SetMount(ASCOMMount m)
		{
			Mount=m;
		}

		/// <summary>
		/// With no mount the RA and DEC inputs are editable; with a mount they are disabled unless
		/// reading its Latitude throws.
		/// </summary>
		public void RefreshRADECStatus()
		{
			if(Mount==null)
			{
				numericUpDownDEC.Enabled=true;
				numericUpDownRA.Enabled=true;
				return;
			}

			numericUpDownDEC.Enabled=false;
			numericUpDownRA.Enabled=false;

			try
			{
				// The value is discarded; only whether the read throws matters.
				float l = (float)Mount.Latitude;
			}
			catch
			{
				// A mount that cannot report its position leaves the manual inputs to the user.
				numericUpDownDEC.Enabled=true;
				numericUpDownRA.Enabled=true;
			}
		}
		#endregion

		#region default connect/disconnect
		private void bt_Connect_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
			IsDeRotating=false;

			// The order is fixed: BeforeRotatorConnection, then connecting, reading the angle and
			// RotatorIsConnected, so an exception from any step skips the steps after it but still
			// reaches the layout update below.
			BeforeRotatorConnection();

			// first we attempt the connection
			try
			{
				R.Connected=true;

				ReadAngle();
				RotatorIsConnected();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message); 
			}

			// then we check if the connection was successfull and we
			// adapt the interface
			if(R.Connected)
			{
				bt_Connect.Enabled=false;
				bt_refreshStatus.Enabled=true;
				bt_setup.Enabled=true;
				panel1.Enabled=true;
				groupBox1.Enabled=true;
			}
			else
			{
				bt_Connect.Enabled=true;
				bt_refreshStatus.Enabled=false;
				bt_setup.Enabled=false;
				panel1.Enabled=false;
				groupBox1.Enabled=false;
			}

			RefreshRADECStatus();

			this.Cursor=Cursors.Default;
		}

		/// <summary>
		/// Same layout logic as connecting, but a failing Connected read is treated as disconnected
		/// instead of being shown to the user.
		/// </summary>
		private void bt_refreshStatus_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
			bool isConnected=false;
				try
				{
				isConnected=R.Connected;
				}
			catch{};

			// then we check if the connection was successfull and we
			// adapt the interface
			if(isConnected)
			{
				bt_Connect.Enabled=false;
				bt_refreshStatus.Enabled=true;
				bt_setup.Enabled=true;
				panel1.Enabled=true;
				groupBox1.Enabled=true;
			}
			else
			{
				bt_Connect.Enabled=true;
				bt_refreshStatus.Enabled=false;
				bt_setup.Enabled=false;
				panel1.Enabled=false;
				groupBox1.Enabled=false;
			}
			
				RefreshRADECStatus();
			this.Cursor=Cursors.Default;
		}

		private void bt_setup_Click(object sender, System.EventArgs e)
		{
			try
			{
				R.Setup();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message); 
			}
		}
		#endregion

		#region Rotator movement
		private void bt_Rotate_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The designer limits the angle input to 0 through 359.99 with two decimals.
				R.MoveAbsolut((float)this.numericUpDownAngle.Value);
				StartMovement();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message); 
			}
		}

		/// <summary>
		/// This handler is wired to the button labelled -10 º and moves by -10 degrees;
		/// bt_Minus10_Click moves by +10.
		/// </summary>
		private void bt_PlusTen_Click(object sender, System.EventArgs e)
		{
			try
			{
				R.Move(-10);
				StartMovement();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message); 
			}
		}

		private void bt_Minus10_Click(object sender, System.EventArgs e)
		{
			try
			{
				R.Move(10);
				StartMovement();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message); 
			}
		}

		private void bt_Halt_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The 300 ms pause runs on the UI thread before the angle is read back and
				// RotatorHasNewAngle is raised.
				R.Halt();
				System.Threading.Thread.Sleep(300);
				ReadAngle();
				RotatorHasNewAngle();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message); 
			}
		}
		#endregion

		#region timer
		private void StartMovement()
		{
			timer1.Enabled=true;
		}

		/// <summary>
		/// Runs every 500 ms while a move is in progress; move controls stay disabled until
		/// IsMoving reads false (a failing read counts as stopped), then the angle is read again
		/// after a further 500 ms pause. If the rotator is absent or disconnected, polling stops
		/// and the controls are re-enabled.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if(R!=null && IsConnected())
			{
				ReadAngle();
				bt_Rotate.Enabled=false;
				bt_PlusTen.Enabled=false;
				bt_Minus10.Enabled=false;
				numericUpDownAngle.Enabled=false;

				bool isMoving=false;
				try
				{
					isMoving=R.IsMoving;
				}
				catch{}

				if(!isMoving)
				{
					timer1.Enabled=false;
                    System.Threading.Thread.Sleep(500);

					ReadAngle();
					bt_Rotate.Enabled=true;
					bt_PlusTen.Enabled=true;
					bt_Minus10.Enabled=true;
					numericUpDownAngle.Enabled=true;
					RotatorHasNewAngle();
				}
			}
			else
			{
				timer1.Enabled=false;
				bt_Rotate.Enabled=true;
				bt_PlusTen.Enabled=true;
				bt_Minus10.Enabled=true;
				numericUpDownAngle.Enabled=true;
			}
		}

		/// <summary>
		/// Shows the angle rounded to one decimal, so 123.456 becomes "123.5º", or "---" if the
		/// read fails; a failing IsMoving read shows Idle.
		/// </summary>
		private void ReadAngle()
		{
			try
			{
				label3.Text=Math.Round(R.Angle,1).ToString()+"º";
			}
			catch
			{
				label3.Text="---";
			}

			bool isMoving=false;
			try
			{
				isMoving = R.IsMoving;
			}
			catch{}

			if(isMoving)
			{
				label8.Text="Moving...";
			}
			else
			{
				label8.Text="Idle";
			}
		}

		/// <summary>
		/// Any exception from the device counts as not connected.
		/// </summary>
		public bool IsConnected()
		{
			bool isConnected=false;
			try
			{
				isConnected=R.Connected;
			}
			catch
			{
				return false;
			}
			return isConnected;
		}

		/// <summary>
		/// Returns 0 when not connected, which looks the same as a real angle of 0.
		/// </summary>
		public float GetAngle()
		{
			float angle=0;
			if(IsConnected())
			{
				angle=R.Angle;
			}
			return angle;
		}
		#endregion

		#region De Rotation code
		/// <summary>
		/// The same button starts and stops de-rotation; IsDeRotating is flipped first and chooses
		/// the branch.
		/// </summary>
		private void bt_Start_Click(object sender, System.EventArgs e)
		{
			IsDeRotating=!IsDeRotating;
			if(IsDeRotating)
			{
				BeforeDeRotation();
				RefreshTelescopeData();

				if(!(Mount==null) && Mount.Connected)
				{
					R.SetMount(Mount);
				}

				float ra_in_radian = 0;
				float dec_in_radian = 0;

				// get the RA and DEC from the manual inputs if the value is not
				// available from the telescope
				ra_in_radian = this.DegreeToRadian((float)numericUpDownRA.Value * (360/24));
				dec_in_radian = this.DegreeToRadian((float)numericUpDownDEC.Value);

				// get the latitude and longitude in degrees from the telescope
				// (if telescope does not provide, from the text boxes on the GUI)
				float lat_in_radian = this.DegreeToRadian(Latitude);
				float long_in_radian = this.DegreeToRadian(Longitude);

				// Telescope RA and DEC, when flagged as available, replace the manual inputs.
				if(this.HasRADECInfo)
				{
					// if we have RA and DEC from teelscope, use that; the telescope gives RA in
					// hours, 15 degrees each
					ra_in_radian = DegreeToRadian(RA * 15);
					dec_in_radian = DegreeToRadian(DEC);
				}

				if(this.HasLatLongInfo)
				{
					// if we have latitude and longitude from telescope use those
					lat_in_radian = DegreeToRadian(Latitude);
					long_in_radian = DegreeToRadian(Longitude);
				}

				// With full telescope data the three-argument SetData takes latitude, azimuth and
				// altitude; otherwise the four-argument form takes latitude, longitude,
				// declination and right ascension, in that order.
				if(HasAllTelescopeData)
				{
					R.SetData(lat_in_radian,
						DegreeToRadian(Azimuth),DegreeToRadian(Altitude));
				}
				else
				{
					// at this point, RA and DEC and Lat and Long are all in radians
					R.SetData(lat_in_radian,
						long_in_radian,
						dec_in_radian,
						ra_in_radian);
				}

				R.SetDeRotationReverse(checkBoxReverse.Checked);

				// Manual moves are locked and Reverse is frozen while de-rotating; both are
				// re-enabled in the stop branch.
				panel1.Enabled=false;
				bt_Start.Text="Stop";
				R.StartDeRotate();
				timerDeRotator.Enabled=true;
				checkBoxReverse.Enabled=false;
				if(DeRotationStart!=null)
					DeRotationStart();
			}
			else
			{
				this.Cursor=Cursors.WaitCursor;
				R.StopDeRotate();
				panel1.Enabled=true;
				bt_Start.Text="Start";
				checkBoxReverse.Enabled=true;
				this.Cursor=Cursors.Default;
				if(DeRotationStop!=null)
					DeRotationStop();
			}
		}

		/// <summary>
		/// Each profile field is read in its own try, so one failing field becomes 0 without losing
		/// the others; with no current profile the previous values are kept.
		/// </summary>
		public void RefreshTelescopeData()
		{
			// first we fill up the Lat, Long and offset from the config data, this
			// is just to provide a default
			DataSetConfigurations.ProfileRow p=ConfigurationManagement.GetCurrentProfile();
			if(p!=null)
			{
				try
				{
					this.Latitude = p.Latitude;
				}
				catch
				{
					this.Latitude=(float)0.0;
				}
				try
				{
					this.Longitude = p.Longitude;
				}
				catch
				{
					this.Longitude=(float)0.0;
				}
				try
				{
					this.Timezone = p.TimeZone;
				}
				catch
				{
					this.Timezone=(float)0.0;
				}
			}
			// now we request the current data from the telescope through the invoker
			if(RequestTelescopeInfo!=null)
				RequestTelescopeInfo();

			// The flag is read after RequestTelescopeInfo subscribers have run, so the inputs
			// reflect what they reported.
			if(this.HasRADECInfo)
			{
				this.numericUpDownDEC.Enabled=false;
				this.numericUpDownRA.Enabled=false;
			}
			else
			{
				this.numericUpDownDEC.Enabled=true;
				this.numericUpDownRA.Enabled=true;
			}

		}

		/// <summary>
		/// For example 180 degrees gives π and 90 gives π/2.
		/// </summary>
		private float DegreeToRadian(float angle)
		{
			return (float)(System.Math.PI * angle/180.0);
		}
		private float RadianToDegree(float angle)
		{
			return (float)(angle*57.2957795130823);
		}
		#endregion

		#region default update methods
		/// <summary>
		/// The location dialog is refused when the mount answers both Latitude and Longitude;
		/// otherwise it opens with the current values, and saving writes them to the fields and,
		/// when a profile exists, to the configuration.
		/// </summary>
		private void buttonLocation_Click(object sender, System.EventArgs e)
		{
			RefreshTelescopeData();

			// we refuse the location form if we are conecte to an ascom server
			// Latitude and Longitude can be obtained from the server anyways
			if(!(Mount==null))
			{
				bool isConnected=false;
				try
				{
					float l = (float)Mount.Latitude;
					l = (float)Mount.Longitude;
					isConnected=true;
				}
				catch(Exception)
				{
					isConnected=false;
				}
				if(isConnected)
				{
					MessageBox.Show("This form is disabled because Latitude and Longitude can be obtained from the current ASCOM connection.");
					return;
				}
			}
			FormLocation fl=new FormLocation();
			fl.Longitude=this.Longitude;
			fl.Latitude=this.Latitude;
			fl.Timezone=this.Timezone;

			fl.ShowDialog();

			if(fl.IsSave)
			{
				this.Longitude=fl.Longitude;
				this.Latitude=fl.Latitude;
				this.Timezone=fl.Timezone;
				DataSetConfigurations.ProfileRow p=ConfigurationManagement.GetCurrentProfile();
				if(p!=null)
				{
					p.Latitude=this.Latitude;
					p.Longitude=this.Longitude;
					p.TimeZone=this.Timezone;
					ConfigurationManagement.Save();
				}
			}
			// The dialog is disposed whether or not it was saved.
			fl.Dispose();
		}
		#endregion
		/// <summary>
		/// Releases the rotator device
		/// </summary>
		public void Disconnect()
		{
			if(!(R==null))
			{
				R.Dispose();
			}
		}

		/// <summary>
		/// The de-rotator group starts disabled until a connect or refresh finds the rotator
		/// connected.
		/// </summary>
		private void Rotator_Load(object sender, System.EventArgs e)
		{
			this.groupBox1.Enabled=false;
		}

		private void timerDeRotator_Tick(object sender, System.EventArgs e)
		{
		}

		private void numericUpDownRA_ValueChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
