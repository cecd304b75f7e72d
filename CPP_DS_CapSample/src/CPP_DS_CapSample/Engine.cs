/*
 * Exposes a native guide-camera tracking object, with its adaptive-optics unit and rotator, to
 * managed callers as methods and events. Most methods read or write fields through the shared
 * tracking pointer, or pass it to Sample_Utils and Interop, so that pointer has to be set before
 * locating, calibrating, guiding or dark-frame work, and many getters fall back to 0, -1 or false
 * while it is null. Text from the pipe server is split on '$'; some messages are handled on the
 * reading thread and others go to a thread-pool worker through an asynchronous delegate, where
 * they become status text, mount pulses and calibration or locate aborts. ConnectToAO opens the AO
 * link, creates the cursor form once and rebuilds the rotator engine, re-raising its notifications
 * as this class's own events. Guide settings move as a managed copy that GetGuidingParameters
 * reads, a caller edits, and ChangeGuideParameters sends back.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using AOCameraDrivers;
using AOGuiding;
using System.Xml.Serialization;
using CALDAFEN.Utils;
using AOUtils;

namespace CPP_DS_CapSample
{
	public partial class Engine
	{
        /// <summary>
        /// Kinds of locate run that AbortLocate tells apart. The StopLocating message passes
        /// (int)CurStarLocationType, so that type's values are read against these three.
        /// </summary>
        private const int LOCATE_LOCATING = 0;
        private const int LOCATE_CALIBRATION = 1;
        private const int LOCATE_ST4CALIBRATION = 2;

        /// <summary>
        /// Codes compared with tracking-&gt;Action. IsLocating, IsGuiding and the calibration
        /// queries each need both the code and the matching native flag.
        /// </summary>
        internal const int ACTION_LOCATING = 1;
        internal const int ACTION_GUIDING = 2;
        internal const int ACTION_CALIBRATING = 3;

        /// <summary>
        /// Status codes carried as the first field of a StatusMessage. The switch in
        /// NewMessageFromPipeServerProcessing turns each one into display text; for example 202
        /// with progress 3 of 10 becomes "AO Calibration 3/10".
        /// </summary>
        public const int IDLE = 0;
        public const int LOCATING = 101;
        public const int CREATING_MAP = 102;
        public const int CREATING_DARK = 103;
        public const int AO_CALIBRATING_START = 201;
        public const int AO_CALIBRATING_RUNNING = 202;
        public const int AO_CALIBRATING_ST4_START = 301;
        public const int AO_CALIBRATING_ST4_RUNNING = 302;
        public const int AO_GUIDING = 400;

        /// <summary>
        /// Starts with no camera driver, no rotator engine, no star point and no finished
        /// calibration, and selects the SSAG camera type. Each event then gets an empty private
        /// handler, so it always has at least one subscriber.
        /// </summary>
        public unsafe Engine()
        {
            VideoCapture = null;
            SSAGCamera = null;
            ASCOMCamera = null;
			SXCamera = null;

            GenerateGuidingImage = false;
            GenerateStarFindImage = false;
            GenerateCentroidImage = false;

            StarPoint = null;
            

            CalibrationFinished = false;
            CalibrationSuccessfull = false;

            // Float value of pi, used to turn the rotator angle from degrees to radians in
            // SetCalibrationMountParameters.
            Pi = 3.1415927F;

            AutoHomeStartGuiding = true;

            RotatorUseSavedParameters = false;
            RotatorEG = null;

           
           
            CameraType = CameraTypes.SSAG;

            AOStatusChanged += new AOStatusChangedDelegate(ev_AOStatusChanged);
            SelectedGuideCenterChanged += new SelectedGuideCenterChangedDelegate(ev_SelectedGuideCenterChanged);
            CalibrationStop += new StopCalibrationDelegate(ev_CalibrationStop);
            LocateAbortion += new AbortLocateDelegate(ev_LocateAbortion);
            CalibrationSuccessful += new CalibrationSuccessfulDelegate(ev_CalibrationSuccessful);
            LogAvailable += new LogAvailableDelegate(ev_LogAvailable);
            NewBufferReceived += new NewBufferDelegate(ev_NewBufferReceived);
            NewDarkFrameAvailable += new NewDarkFrameAvailableDelegate(ev_NewDarkFrameAvailable);
            NewHotPixelMapAvailable += new NewHotPixelMapDelegate(ev_NewHotPixelMapAvailable);
            // Assigned rather than added, so the delegate has exactly one target; BeginInvoke
            // works only on a single-target delegate.
            NewMessageFromPipeServerAssync = new NewMessageFromPipeServerAssyncDelegate(NewMessageFromPipeServerProcessing);

            ParametersChanged += new ParametersChangedDelegate(ev_ParametersChanged);

	
		}

		public event AOStatusChangedDelegate AOStatusChanged;

		protected void raise_AOStatusChanged(bool isConnected)
		{
			// Copying the event to a local before the null check means a subscriber removed on
			// another thread in between cannot leave a null to invoke. Every raise_ method below
			// uses the same pattern.
			AOStatusChangedDelegate handler = AOStatusChanged;
			if (handler != null)
				handler(isConnected);
		}

		private void ev_AOStatusChanged(bool isConnected)
		{
			
		}

		
			public event ParametersChangedDelegate ParametersChanged;

			protected void raise_ParametersChanged()
			{
				ParametersChangedDelegate handler = ParametersChanged;
				if (handler != null)
					handler();
			}

			private void ev_ParametersChanged()
			{

			}
			public event SelectedGuideCenterChangedDelegate SelectedGuideCenterChanged;

			protected void raise_SelectedGuideCenterChanged(float x, float y)
			{
				SelectedGuideCenterChangedDelegate handler = SelectedGuideCenterChanged;
				if (handler != null)
					handler(x, y);
			}

			private void ev_SelectedGuideCenterChanged(float x, float y)
			{
			}

			public event StopCalibrationDelegate CalibrationStop;

			protected void raise_CalibrationStop(bool isSuccess)
			{
				StopCalibrationDelegate handler = CalibrationStop;
				if (handler != null)
					handler(isSuccess);
			}

			private void ev_CalibrationStop(bool isSuccess)
			{
			    
			}

			public event AbortLocateDelegate LocateAbortion;

			protected void raise_LocateAbortion()
			{
				AbortLocateDelegate handler = LocateAbortion;
				if (handler != null)
					handler();
			}

			private void ev_LocateAbortion()
			{
			
			}

			public event NewDarkFrameAvailableDelegate NewDarkFrameAvailable;

			protected void raise_NewDarkFrameAvailable()
			{
				NewDarkFrameAvailableDelegate handler = NewDarkFrameAvailable;
				if (handler != null)
					handler();
			}

			private void ev_NewDarkFrameAvailable()
			{
			}

			public event CalibrationSuccessfulDelegate CalibrationSuccessful;

			protected void raise_CalibrationSuccessful()
			{
				CalibrationSuccessfulDelegate handler = CalibrationSuccessful;
				if (handler != null)
					handler();
			}

			private void ev_CalibrationSuccessful()
			{
			}
			
			public event NewBufferDelegate NewBufferReceived;

			protected void raise_NewBufferReceived()
			{
				NewBufferDelegate handler = NewBufferReceived;
				if (handler != null)
					handler();
			}

			private void ev_NewBufferReceived()
			{
			}

			public event NewHotPixelMapDelegate NewHotPixelMapAvailable;

			protected void raise_NewHotPixelMapAvailable(int numberHotPixelsFound)
			{
				NewHotPixelMapDelegate handler = NewHotPixelMapAvailable;
				if (handler != null)
					handler(numberHotPixelsFound);
			}

			private void ev_NewHotPixelMapAvailable(int numberHotPixelsFound)
			{
			}
			
			
			public event LogAvailableDelegate LogAvailable;

			protected void raise_LogAvailable(float xErrorCamera, float yErrorCamera, float x, float y, float errorX, float errorY, int corrX, int corrY, float averageX, float averageY, float stdDevX, float stdDevY, float stdDevTot, float errorTot)
			{
				LogAvailableDelegate handler = LogAvailable;
				if (handler != null)
					handler(xErrorCamera, yErrorCamera, x, y, errorX, errorY, corrX, corrY, averageX, averageY, stdDevX, stdDevY, stdDevTot, errorTot);
			}

			private void ev_LogAvailable(float xErrorCamera, float yErrorCamera, float x, float y, float errorX, float errorY, int corrX, int corrY, float averageX, float averageY, float stdDevX, float stdDevYY, float stdDevTot, float errorTot)
			{
			}

			public event NewImageAvailableDelegate NewLocatingImageAvailable;

			protected void raise_NewLocatingImageAvailable(Bitmap image)
			{
				NewImageAvailableDelegate handler = NewLocatingImageAvailable;
				if (handler != null)
					handler(image);
			}

			public event NewImageAvailableDelegate NewGuidingImageAvailable;

			protected void raise_NewGuidingImageAvailable(Bitmap image)
			{
				NewImageAvailableDelegate handler = NewGuidingImageAvailable;
				if (handler != null)
					handler(image);
			}

			public event NewImageAvailableDelegate NewZoomImageAvailable;

			protected void raise_NewZoomImageAvailable(Bitmap image)
			{
				NewImageAvailableDelegate handler = NewZoomImageAvailable;
				if (handler != null)
					handler(image);
			}

			public event DarkFrameUsageChangedDelegate DarkFrameUsageChanged;

			protected void raise_DarkFrameUsageChanged(bool isOn, bool isValid)
			{
				DarkFrameUsageChangedDelegate handler = DarkFrameUsageChanged;
				if (handler != null)
					handler(isOn, isValid);
			}

			public event HotPixelMapUsageChangedDelegate HotPixelMapUsageChanged;

			protected void raise_HotPixelMapUsageChanged(bool isOn, bool isValid)
			{
				HotPixelMapUsageChangedDelegate handler = HotPixelMapUsageChanged;
				if (handler != null)
					handler(isOn, isValid);
			}

			public event StartStarLocateDelegate StartStarLocate;

			protected void raise_StartStarLocate()
			{
				StartStarLocateDelegate handler = StartStarLocate;
				if (handler != null)
					handler();
			}

			public event CalibrationStartDelegate CalibrationStart;

			protected void raise_CalibrationStart(bool isAO)
			{
				CalibrationStartDelegate handler = CalibrationStart;
				if (handler != null)
					handler(isAO);
			}

			public event CalibrationCancelDelegate CalibrationCancel;

			protected void raise_CalibrationCancel(bool isAO)
			{
				CalibrationCancelDelegate handler = CalibrationCancel;
				if (handler != null)
					handler(isAO);
			}

			public event RotatorPositionChangedDelegate RotatorMoved;

			protected void raise_RotatorMoved(int step)
			{
				RotatorPositionChangedDelegate handler = RotatorMoved;
				if (handler != null)
					handler(step);
			}

			public event RotatorPositionChangedDelegate RotatorHalt;

			protected void raise_RotatorHalt(int step)
			{
				RotatorPositionChangedDelegate handler = RotatorHalt;
				if (handler != null)
					handler(step);
			}

			public event RotatorMaxAngleChangedDelegate RotatorMaxAngleChanged;

			protected void raise_RotatorMaxAngleChanged(float angle)
			{
				RotatorMaxAngleChangedDelegate handler = RotatorMaxAngleChanged;
				if (handler != null)
					handler(angle);
			}

			public event RotatorReverseChangedDelegate RotatorReverseChanged;

			protected void raise_RotatorReverseChanged(bool isReversed)
			{
				RotatorReverseChangedDelegate handler = RotatorReverseChanged;
				if (handler != null)
					handler(isReversed);
			}

			public event RotatorZeroChangedDelegate RotatorZeroChanged;

			protected void raise_RotatorZeroChanged(int step)
			{
				RotatorZeroChangedDelegate handler = RotatorZeroChanged;
				if (handler != null)
					handler(step);
			}

			public event RotatorSpeedChangedDelegate RotatorSpeedChanged;

			protected void raise_RotatorSpeedChanged(int speed)
			{
				RotatorSpeedChangedDelegate handler = RotatorSpeedChanged;
				if (handler != null)
					handler(speed);
			}

			public event TrackingStatusChangedDelegate TrackingStatusChanged;

			protected void raise_TrackingStatusChanged(string status, int type)
			{
				TrackingStatusChangedDelegate handler = TrackingStatusChanged;
				if (handler != null)
					handler(status, type);
			}

			public event ST4BumpDelegate ST4Bump;

			protected void raise_ST4Bump(int bump, float duration)
			{
				ST4BumpDelegate handler = ST4Bump;
				if (handler != null)
					handler(bump, duration);
			}
			
			
			/// <summary>
			/// Forwards a bump requested from the AO cursor form to the mount, truncating the
			/// duration to whole units (for example 250.9 becomes 250).
			/// </summary>
			private void ev_MountBump(int direction, float duration)
			{
				ASCOMPulse(direction, (int)duration);
			}
		
			/// <summary>
			/// Lets outside code notify ParametersChanged subscribers after it has changed guide
			/// settings.
			/// </summary>
			public void ParametersChangeUpdate()
			{
				
				raise_ParametersChanged();
			}

			/// <summary>
			/// Points to NewMessageFromPipeServerProcessing. It is only started with BeginInvoke,
			/// so that work runs off the pipe-reading thread.
			/// </summary>
			private NewMessageFromPipeServerAssyncDelegate NewMessageFromPipeServerAssync;

			public unsafe ZENMETIXVideoCapture.Capture* VideoCapture;
			public unsafe SSAGDriver* SSAGCamera;
			public unsafe ASCOMCameraDriver* ASCOMCamera;
            public unsafe LodeStarDriver* SXCamera;
			public unsafe CameraDriver* CameraDriverObj;
            public AO.RotatorEngine RotatorEG;

            /// <summary>
            /// Cast to int and passed to AbortLocate when a StopLocating message arrives.
            /// </summary>
            public StarLocationType CurStarLocationType;

            /// <summary>
            /// Rotator settings kept between connections. SetRotatorConfiguration fills them in,
            /// and ConnectToAO copies them onto each new rotator engine; the flag stays false until
            /// that first call.
            /// </summary>
            private bool RotatorUseSavedParameters;
            private int RotatorLastHomeStep;
            private bool RotatorRev;
            private float RotatorZero;
            private float RotatorMaxAngle;
            private int RotatorSpeed;
            /// <summary>
            /// Set by SetAutoHomeSituation.
            /// </summary>
            public bool AutoHomeStartGuiding;


            public float Pi;

			public ASCOMMount AscomMount;

			/// <summary>
			/// Native tracking object that almost every method reads or writes; null means no
			/// camera session is open.
			/// </summary>
			public unsafe Tracking* tracking;

			public PipeClient pipeClient;
			public unsafe float* TrendX;
			public unsafe float* TrendY;
			public float trendX;
			public float trendY;
			public int TrendCurrentPos;
			/// <summary>
			/// ConnectToAO passes the negation of this flag to startObjectAsCalibrated and then
			/// clears it on success and failure alike, so only the first attempt passes false.
			/// </summary>
			public bool isAOFirstConnection;
			/// <summary>
			/// Cleared when a CalibrationFinished message is processed; CalibrationSuccessfull then
			/// holds the native result.
			/// </summary>
			public bool CalibrationFinished;
			public bool CalibrationSuccessfull;
			public bool GenerateGuidingImage;
			public bool GenerateStarFindImage;
			public bool GenerateCentroidImage;
			public unsafe AO.Point* StarPoint;
			public CameraTypes CameraType;
			/// <summary>
			/// AO cursor form, created on the first successful ConnectToAO and reused after that,
			/// so its MountBump handler is attached only once.
			/// </summary>
			private FormAOCursor dlg;
			/// <summary>
			/// Capture interface handed to Module1.HandleStop by Close.
			/// </summary>
			private unsafe CaptureInterface2* CI;

			/// <summary>
			/// Finishes a BeginInvoke call. EndInvoke rethrows, on this callback thread, any
			/// exception the processing method raised.
			/// </summary>
			private void CalcCallback(IAsyncResult ar)
			{
				NewMessageFromPipeServerAssync.EndInvoke(ar);
			}

			/// <summary>
			/// Entry point for text read from the pipe. A batch such as
			/// "NewBuffer$StatusMessage;101;0;0$" loses its one trailing '$', is split into two
			/// pieces, and each piece goes through this method again on its own. Messages that
			/// match none of the branches are ignored.
			/// </summary>
			private unsafe void NewMessageFromPipeServer(string message)
			{
				
				// Removes only one trailing separator before the split, so a batch ending in '$'
				// does not produce an extra empty piece.
				if(message.Substring(message.Length-1) == "$" )
					message = message.Remove(message.Length-1,1);

				string[] messagePieces = message.Split(new char[] {'$'});
				// Only a batch recurses; a single message falls through to the dispatch below.
				if(messagePieces.Length > 1)
				{
					for(int j = 0; j<messagePieces.Length ; j++)
						NewMessageFromPipeServer(messagePieces[j]);
					return;
				}
				
				// NewBuffer, DarkFrameFinished and HotPixelMapFinished are handled on the pipe
				// thread. CalibrationFinished, StopLocating, pulses and status messages are handed
				// to NewMessageFromPipeServerProcessing through BeginInvoke, so the pipe reader
				// does not wait on them.
				if(message == "NewBuffer")
				{
					NewBuffer();
				}
				else if(message == "CalibrationFinished" || message == "StopLocating")
				{

					// The callback only calls EndInvoke. The state object 0 is not read.
					AsyncCallback cb = new AsyncCallback(CalcCallback);
					NewMessageFromPipeServerAssync.BeginInvoke(message, cb, 0);
				}
                else if (message == "DarkFrameFinished")
				{
					// Acts only while a dark frame is being built, so a repeated DarkFrameFinished
					// changes nothing and raises no events.
					if(tracking->DarkFrameOn == true)
					{
						tracking->DarkFrameOn = false;
						raise_NewDarkFrameAvailable();
                        // The hot pixel map is reported as off, and as valid only when the native
                        // map holds at least one pixel.
                        if (Interop.GetNumOfHotPixels(tracking->HotPixelMap) > 0)
                            raise_HotPixelMapUsageChanged(false, true);
						else
							raise_HotPixelMapUsageChanged(false, false);
						// The new dark frame is reported as on, together with its native validity
						// flag.
						raise_DarkFrameUsageChanged(true, tracking->IsDarkFrameValid);
					}
				}
                else if (message == "HotPixelMapFinished")
				{
                    // Reports how many hot pixels were found, then shows the map as on and valid
                    // and the dark frame as off, mirroring the DarkFrameFinished branch.
                    raise_NewHotPixelMapAvailable(Interop.GetNumOfHotPixels(tracking->HotPixelMap));
                    raise_HotPixelMapUsageChanged(true, true);
                    raise_DarkFrameUsageChanged(false, tracking->IsDarkFrameValid);
				}
				else if(message.StartsWith("ASCOMPulse"))
				{
					AsyncCallback ascomPulse = new AsyncCallback(CalcCallback);
					NewMessageFromPipeServerAssync.BeginInvoke(message, ascomPulse, 0);
				}
				else if(message.StartsWith("StatusMessage"))
				{
					AsyncCallback cb = new AsyncCallback(CalcCallback);
					NewMessageFromPipeServerAssync.BeginInvoke(message, cb, 0);
				}
			}

			/// <summary>
			/// Runs on a thread-pool thread through BeginInvoke. Handles calibration completion,
			/// locate stops, mount pulses and status text, and events raised here reach subscribers
			/// on that thread.
			/// </summary>
			private unsafe void NewMessageFromPipeServerProcessing(string message)
			{
				string actionstr;
						
				string[] MessagePieces = null;

				if(message == "CalibrationFinished")
				{
					// Both native flags must be set; otherwise the message is ignored and the
					// calibration state stays as it was.
					if(tracking->AOCalibrating == true && tracking->AOCalibrated == true)
					{
						tracking->AOCalibrating = false;
						tracking->AOCalibrated = false;
						CalibrationFinished = false;
						// The flags are cleared and the native success flag is copied before
						// StopCalibration runs, so CalibrationStop handlers already see the
						// result.
						CalibrationSuccessfull = tracking->IsCalibrationSuccessful;
						StopCalibration(CalibrationSuccessfull);
					}
					
				}
				
				else if(message == "StopLocating")
				{
					// Aborts whichever kind of locate run CurStarLocationType names.
					AbortLocate((int)CurStarLocationType);
				}
				
				else if(message.Substring(0,10) == "ASCOMPulse" || message.Substring(0,11) == "CameraPulse")
				{
					// Skips the 11-character prefix; for "ASCOMPulse;2;500" this leaves "2;500",
					// giving direction 2 and duration 500. A field that is missing or not a number
					// makes its catch return, so a malformed pulse is dropped without moving the
					// mount.
					message = message.Substring(11,message.Length-11);
					MessagePieces = message.Split(new char[] {';'} );

					int Direction=0 , Duration =0;
					try
					{
						Direction = Convert.ToInt32(MessagePieces[0]);
					}
					catch(Exception)
					{
						return;
					}

					try
					{
						Duration = Convert.ToInt32(MessagePieces[1]);
					}
					catch(Exception)
					{
						return;
					}

					ASCOMPulse(Direction, Duration);
				}
				else if(message.Substring(0,13) == "StatusMessage")
				{
					// Skips "StatusMessage" and its separator, so "StatusMessage;202;3;10" leaves
					// "202;3;10". If any of the first three fields is missing or not a number, the
					// message is dropped.
					message = message.Substring(14,message.Length-14);
					MessagePieces = message.Split(new char[] {';'} );
					int Action = 0;
					int ActCurrent = 0;
					int ActMax = 0;
					string subMsg = "";
					try
					{
						Action = Convert.ToInt32(MessagePieces[0]);
					}
					catch(Exception)
					{
						return;
					}
					try
					{
						ActCurrent = Convert.ToInt32(MessagePieces[1]);
					}
					catch(Exception)
					{
						return;
					}
					try
					{
						ActMax = Convert.ToInt32(MessagePieces[2]);
					}
					catch(Exception)
					{
						return;
					}
					// A fourth field is appended to the status text only when there are exactly
					// four fields; with more fields it is left out.
					if(MessagePieces.Length == 4)
					{
						
						subMsg = MessagePieces[3];
					}
					
					actionstr = "";
					// Codes not listed here give empty text, so only the optional fourth field is
					// shown. The progress codes append "current/max" only when the maximum is
					// above zero; with a maximum of 0 the text is just "AO Calibration ".
					switch(Action)
					{
					
					case AO_CALIBRATING_START:
						actionstr = "Starting AO Calibration";
						break;
					case AO_CALIBRATING_RUNNING: 
						actionstr = "AO Calibration "  ;
						if(ActMax > 0)
							actionstr += ((ActCurrent)).ToString()+"/" + (ActMax) ;
						break;
					case AO_CALIBRATING_ST4_START: 
						actionstr = "Starting mount Calibration";
						break;
					case AO_CALIBRATING_ST4_RUNNING: 
						actionstr = "Mount Calibration "  ;
						if(ActMax > 0)
							actionstr += ((ActCurrent)).ToString()+"/" + (ActMax) ;
						break;
					case AO_GUIDING:
						actionstr = "Guiding";
						break;
					
					case IDLE: 
						actionstr = "Idle";
						break;
						
					case LOCATING: 
						actionstr = "Locating";
						break;
						
					case CREATING_MAP: 
						actionstr = "Creating Hot Pixel Map "  ;
						if(ActMax > 0)
							actionstr += ((ActCurrent)).ToString()+"/" + (ActMax) ;
						break;
						
					case CREATING_DARK: 
						actionstr = "Creating Dark Frame "  ;
						if(ActMax > 0)
							actionstr += ((ActCurrent)).ToString()+"/" + (ActMax) ;
						break;
						
					default :
						actionstr = "";
						break;
					}
					// The extra text is joined with no separator.
					actionstr = actionstr + subMsg;

					// Subscribers receive both the text and the numeric code, and can react to the
					// code without parsing the text.
					raise_TrackingStatusChanged(actionstr, Action);
				}

			}

			/// <summary>
			/// Moves the guide target by a random offset, but only while guiding with readable
			/// parameters. Each axis gets (NextDouble - 0.5) * DitherSize, which falls in
			/// [-DitherSize/2, DitherSize/2); for DitherSize 4 and a draw of 0.9 the offset is 1.6.
			/// </summary>
			public unsafe void DitherNow()
			{
				if (tracking == null)
					return;

				if(tracking->Guiding == false)
					return;
				
				AOGuidingParameters parms = GetGuidingParameters();

				if(parms == null)
					return;

				Random ditherRandomGenerator = new Random();
				parms.CurrentDitherX = (float)((ditherRandomGenerator.NextDouble() - 0.5) * parms.DitherSize);
				parms.CurrentDitherY = (float)((ditherRandomGenerator.NextDouble() - 0.5) * parms.DitherSize); 
				
				ChangeGuideParameters(parms, true);
			}

          
            /// <summary>
            /// Hands the native window pointer to the capture object for its preview.
            /// </summary>
            public unsafe void SetPreviewWnd(void* ptr)
			{
                Sample_Utils.CaptureVideoPtr(VideoCapture, ptr);
			}

			/// <summary>
			/// Disconnects first, then stops the capture interface, then disposes the pipe client
			/// and rotator engine when they exist. Always returns true.
			/// </summary>
			public unsafe bool Close()
			{
				Disconnect();

				Module1.HandleStop(CI);

				if (pipeClient != null)
					pipeClient.Dispose();
				if (RotatorEG != null)
					RotatorEG.Dispose();
				return true;
			}
			
			public unsafe bool SetBinning(int x, int y)
			{
				// Binning is changed only for ASCOM and Lodestar cameras; any other type returns
				// false and changes nothing.
				if(CameraType != CameraTypes.ASCOM_CAMERA && CameraType != CameraTypes.LODESTAR)
					return false;

				if (tracking == null)
					return false;

			    // After any binning request, whether or not it succeeded, the dark frame is marked
			    // invalid and the hot pixel map is switched off, and both are reported as off and
			    // not valid.
			    bool ok = Sample_Utils.CaptureVideoBinning(tracking, x,y);
			    tracking->IsDarkFrameValid = false;
			    tracking->HotPixelMapUsed = false;
				raise_HotPixelMapUsageChanged(false, false);
				raise_DarkFrameUsageChanged(false, tracking->IsDarkFrameValid);

				return ok;
			}
		    /// <summary>
		    /// Only an SSAG camera with a driver can take this setting. The dark frame is
		    /// invalidated and reported off before the driver call, whatever that call returns.
		    /// </summary>
		    public unsafe bool SetNoiseReduction(bool on)
		    {
                if (tracking == null)
                    return false;

                if (CameraType != CameraTypes.SSAG)
                    return false;

                if(SSAGCamera == null)
                    return false;

                tracking->IsDarkFrameValid = false;
                raise_DarkFrameUsageChanged(false, tracking->IsDarkFrameValid);
                return Sample_Utils.CaptureVideoNoiseReduction(SSAGCamera, on);
		    }

			/// <summary>
			/// An AOControl of 0 means no AO handle exists; otherwise the answer is whether its
			/// port is open.
			/// </summary>
			public unsafe bool HasAO()
			{
				if(tracking == null)
					return false;
			
				if(tracking->AOControl == 0)
					return false;
				else
					return Sample_Utils.IsPortOpen(tracking->AOControl);
			}
			
            /// <summary>
            /// Returns false, and reports the AO as disconnected, when there is no tracking object
            /// or the AO cannot be started. On success it rebuilds the rotator engine for the
            /// current AO handle.
            /// </summary>
            public unsafe bool ConnectToAO()
            {
                if (this.tracking == null)
                {
                    raise_AOStatusChanged(false);
                    return false;
                }

                
                // Passes false on the first attempt and true on every later one.
                if (Sample_Utils.startObjectAsCalibrated(tracking, !isAOFirstConnection))
                {
                    isAOFirstConnection = false;
                    if (dlg == null)
                    {
                        dlg = new FormAOCursor(tracking);
                        dlg.MountBump += new FormAOCursor.MountBumpDelegate(ev_MountBump);
                    }
                    raise_AOStatusChanged(true);
                }
                else
                {
                    isAOFirstConnection = false;
                    raise_AOStatusChanged(false);
                    return false;
                }


                // Detaches this class's handlers from the old engine, then stops and disposes it,
                // so a reconnect does not leave a second engine raising rotator events. Removing
                // with freshly created delegates works because delegates are equal when they bind
                // the same method on the same target.
                if (RotatorEG != null)
                {
                    RotatorEG.RotatorHalt -= new AO.RotatorEngine.RotatorPositionChangedDelegate(RotatorHaltHandler);
                    RotatorEG.RotatorMoved -= new AO.RotatorEngine.RotatorPositionChangedDelegate(RotatorMovedHandler);
                    RotatorEG.RotatorMaxAngle -= new AO.RotatorEngine.RotatorMaxAngleChangedDelegate(RotatorMaxAngleHandler);
                    RotatorEG.RotatorReverse -= new AO.RotatorEngine.RotatorReverseChangedDelegate(RotatorReverseHandler);
                    RotatorEG.RotatorZero -= new AO.RotatorEngine.RotatorZeroChangedDelegate(RotatorZerodHandler);
                    RotatorEG.RotatorSpeedChange -= new AO.RotatorEngine.RotatorSpeedChangedDelegate(RotatorSpeedHandler);
                    RotatorEG.Stop();
                    if (RotatorEG != null)
                        RotatorEG.Dispose();
                }
                // The new engine is bound to the AO handle that startObjectAsCalibrated has just
                // opened.
                RotatorEG = new AO.RotatorEngine(tracking->AOControl);
                RotatorEG.RotatorHalt += new AO.RotatorEngine.RotatorPositionChangedDelegate(RotatorHaltHandler);
                RotatorEG.RotatorMoved += new AO.RotatorEngine.RotatorPositionChangedDelegate(RotatorMovedHandler);
                RotatorEG.RotatorMaxAngle += new AO.RotatorEngine.RotatorMaxAngleChangedDelegate(RotatorMaxAngleHandler);
                RotatorEG.RotatorReverse += new AO.RotatorEngine.RotatorReverseChangedDelegate(RotatorReverseHandler);
                RotatorEG.RotatorZero += new AO.RotatorEngine.RotatorZeroChangedDelegate(RotatorZerodHandler);
                RotatorEG.RotatorSpeedChange += new AO.RotatorEngine.RotatorSpeedChangedDelegate(RotatorSpeedHandler);
                RotatorEG.Start();
                // Configuration is assigned after Start. All five Set flags follow
                // RotatorUseSavedParameters, so until SetRotatorConfiguration has run they are
                // false and the stored values are the field defaults.
                RotatorEG.UseLastHomeStep = RotatorUseSavedParameters;
                RotatorEG.SetMaxAngle = RotatorUseSavedParameters;
                RotatorEG.SetReverse = RotatorUseSavedParameters;
                RotatorEG.SetZero = RotatorUseSavedParameters;
                RotatorEG.SetMotorSpeed = RotatorUseSavedParameters;
                RotatorEG.LastHomeStep = RotatorLastHomeStep;
                RotatorEG.Rev = RotatorRev;
                RotatorEG.MaxAngle = RotatorMaxAngle;
                RotatorEG.Zero = RotatorZero;
                RotatorEG.MotorSpeed = RotatorSpeed;
                return true;
            }

			/// <summary>
			/// Needs a tracking object; the AO handle is read through it without a null check.
			/// </summary>
			public unsafe void RefreshAOStatus()
			{
				raise_AOStatusChanged(Sample_Utils.IsPortOpen(tracking->AOControl));
			}

			/// <summary>
			/// Reads two bytes from the AO and formats them as major.minor, so bytes 1 and 4 give
			/// "1.4". Returns null when the driver returns no data. Needs a tracking object.
			/// </summary>
			public unsafe string GetAOVersion()
			{
				sbyte* volt;
				string version = null;

				volt = Sample_Utils.GetAOVersion(tracking->AOControl);
				if (volt != null)
				{
					int ch = Convert.ToInt32(volt[0]);
					int mi = Convert.ToInt32(volt[1]);
					version = ch.ToString()+"."+mi.ToString();
					return version;
				}
				else
				{
					return null;
				}
			}

			/// <summary>
			/// The six handlers below re-raise the rotator engine's notifications unchanged as this
			/// class's events.
			/// </summary>
			public void RotatorHaltHandler(int step)
			{
				raise_RotatorHalt(step);
			}

			public void RotatorMovedHandler(int step)
			{
				raise_RotatorMoved(step);
			}

			public void RotatorMaxAngleHandler(float angle)
			{
				raise_RotatorMaxAngleChanged(angle);
			}

			public void RotatorReverseHandler(bool isReversed)
			{
				raise_RotatorReverseChanged(isReversed);
			}
			
			public void RotatorZerodHandler(int step)
			{
				raise_RotatorZeroChanged(step);
			}

			public void RotatorSpeedHandler(int speed)
			{
				raise_RotatorSpeedChanged(speed);
			}

			/// <summary>
			/// Passes the level request to the AO handle and returns the driver's result. Needs a
			/// tracking object.
			/// </summary>
			public unsafe bool LevelAO()
			{
				bool ret;
	
				ret = Sample_Utils.LevelAO(tracking->AOControl);
	
				return ret;
			}

			public unsafe bool GetAOStatus()
			{
				if(tracking == null)
					return false;
				return Sample_Utils.IsPortOpen(tracking->AOControl);
			}

			/// <summary>
			/// Unknown type values abort nothing. Every call with a tracking object, whatever the
			/// type, still clears both image flags and raises LocateAbortion.
			/// </summary>
			public unsafe void AbortLocate(int type)
			{
                 
                if(tracking == null)
                    return;
                // Both calibration types use the same native abort and differ only in the isAO
                // flag passed to CalibrationCancel.
                if (type == LOCATE_CALIBRATION)
				{
                    Sample_Utils.Calibration_Abort(tracking);
                    raise_CalibrationCancel(true);
				}
                else if (type == LOCATE_LOCATING)
				{
                    Sample_Utils.Locate_Abort(tracking);
				}
                else if (type == LOCATE_ST4CALIBRATION)
				{
                    Sample_Utils.Calibration_Abort(tracking);
					raise_CalibrationCancel(false);
				}
				

				GenerateStarFindImage = false;
				GenerateCentroidImage = false;
				
				raise_LocateAbortion();
			}
			
			/// <summary>
			/// Subscribers see CalibrationStop with the result first, then CalibrationCancel(true)
			/// and LocateAbortion from the abort that follows.
			/// </summary>
			private void StopCalibration(bool successful)
			{
				raise_CalibrationStop(successful);

                AbortLocate(LOCATE_CALIBRATION);
			}


			/// <summary>
			/// Needs a tracking object: GetGuidingParameters returns null without one, and reading
			/// the flag then throws NullReferenceException. IsMountCalibrated, SetDitherAmplitude,
			/// SetAggressiveness and GetAggressiveness share this requirement.
			/// </summary>
			public bool IsAOCalibrated()
			{
				AOGuidingParameters parms = null;
				parms = GetGuidingParameters();

				return parms.IsAOCalibrated;
			}

			public bool IsMountCalibrated()
			{
				AOGuidingParameters parms = null;
				parms = GetGuidingParameters();

				return parms.IsST4Valid;
			}

			/// <summary>
			/// Returns null when there is no tracking object or the driver has no parameter struct.
			/// Otherwise each field is copied by value into a new managed object, so editing the
			/// result leaves the native struct unchanged until it is passed to
			/// ChangeGuideParameters.
			/// </summary>
			public unsafe AOGuidingParameters GetGuidingParameters()
			{
				AOGuidingParameters parms = null;
				if (tracking == null)
					return null;
				GuidingParameters* ptr;

				ptr = (GuidingParameters*)Sample_Utils.GetGuideParameterStruct(tracking);
				if (ptr == null)
					return null;
				
				parms = new AOGuidingParameters();
				
				parms.CurrentDitherX = ptr->CurrentDitherX;
				parms.CurrentDitherY = ptr->CurrentDitherY;
				parms.DitherSize = ptr->DitherSize;
				
				parms.Angle = ptr->Angle;
				
				parms.GainX = ptr->GainX;
				parms.GainY = ptr->GainY;
				
				parms.MinimumCorrenction = ptr->MinimumCorrenction;

				parms.StepsPerPixel_XImageToSteps_X = ptr->StepsPerPixel_XImageToSteps_X;
				parms.StepsPerPixel_XImageToSteps_Y = ptr->StepsPerPixel_XImageToSteps_Y;

				parms.StepsPerPixel_YImageToSteps_X = ptr->StepsPerPixel_YImageToSteps_X;
				parms.StepsPerPixel_YImageToSteps_Y = ptr->StepsPerPixel_YImageToSteps_Y;

				parms.BinX = ptr->BinX;
				parms.BinY = ptr->BinY;
				parms.MotorSpeed = ptr->MotorSpeed;
				parms.Delay = ptr->Delay;
				parms.Feedback = ptr->Feedback;
				parms.FramesToSkip = ptr->FramesToSkip;

				parms.IsAOCalibrated = ptr->IsAOCalibrated;
				parms.IsST4Valid = ptr->IsST4Valid;
				
				
				// Mount calibration results are gathered in the nested ST4 object; the two
				// backlash values below stay on the top-level object.
				parms.ST4.DECFromNegativeBumpDuration = ptr->DECFromNegativeBumpDuration;
				parms.ST4.DECFromPositiveBumpDuration = ptr->DECFromPositiveBumpDuration;
				parms.ST4.DECNegativeBacklashBumpDuration = ptr->DECNegativeBacklashBumpDuration;
				parms.ST4.DECNegativeLimitX = ptr->DECNegativeLimitX;
				parms.ST4.DECNegativeLimitY = ptr->DECNegativeLimitY;
				parms.ST4.DECNegativePixelsPerSecondX = ptr->DECNegativePixelsPerSecondX;
				parms.ST4.DECNegativePixelsPerSecondY = ptr->DECNegativePixelsPerSecondY;
				parms.ST4.DECPositiveBacklashBumpDuration = ptr->DECPositiveBacklashBumpDuration;
				parms.ST4.DECPositiveLimitX = ptr->DECPositiveLimitX;
				parms.ST4.DECPositiveLimitY = ptr->DECPositiveLimitY;
				parms.ST4.DECPositivePixelsPerSecondX = ptr->DECPositivePixelsPerSecondX;
				parms.ST4.DECPositivePixelsPerSecondY = ptr->DECPositivePixelsPerSecondY;
				parms.ST4.RAFromNegativeBumpDuration = ptr->RAFromNegativeBumpDuration;
				parms.ST4.RAFromPositiveBumpDuration = ptr->RAFromPositiveBumpDuration;
				parms.ST4.RANegativeBacklashBumpDuration = ptr->RANegativeBacklashBumpDuration;
				parms.ST4.RANegativeLimitX = ptr->RANegativeLimitX;
				parms.ST4.RANegativeLimitY = ptr->RANegativeLimitY;
				parms.ST4.RANegativePixelsPerSecondX = ptr->RANegativePixelsPerSecondX;
				parms.ST4.RANegativePixelsPerSecondY = ptr->RANegativePixelsPerSecondY;
				parms.ST4.RAPositiveBacklashBumpDuration = ptr->RAPositiveBacklashBumpDuration;
				parms.ST4.RAPositiveLimitX = ptr->RAPositiveLimitX;
				parms.ST4.RAPositiveLimitY = ptr->RAPositiveLimitY;
				parms.ST4.RAPositivePixelsPerSecondX = ptr->RAPositivePixelsPerSecondX;
				parms.ST4.RAPositivePixelsPerSecondY = ptr->RAPositivePixelsPerSecondY;
				parms.ST4.Declination = ptr->Declination;
				parms.ST4.RotatorAngle = ptr->RotatorAngle;
				parms.ST4.PierSide = ptr->PierSide;
				parms.ST4.MountGuideType = ptr->MountGuideType;
				parms.ST4.ParallelError = ptr->ParallelError;
				parms.ST4.OrthogonalError = ptr->OrthogonalError;
				parms.XAxisBacklash = ptr->XAxisBacklash;
				parms.YAxisBacklash = ptr->YAxisBacklash;

				return parms;
			}

			/// <summary>
			/// Needs a tracking object. Stops guiding, refreshes the cursor form's labels when the
			/// form exists, saves the guide log, and always returns true.
			/// </summary>
			public unsafe bool StopGuiding()
			{
				Sample_Utils.StopGuide(tracking);
				if(dlg != null)
				    dlg.UpdateLabels();

                SaveGuideLog();

				return true;
			}

			/// <summary>
			/// Reads the current parameters, changes only the dither size, and sends the whole set
			/// back.
			/// </summary>
			public void SetDitherAmplitude(int amplitude)
			{
				AOGuidingParameters parms = null;
				parms = GetGuidingParameters();

				parms.DitherSize = amplitude;

				ChangeGuideParameters(parms, true);
			}

			public void SetAggressiveness(int aggr, bool sendToDriver)
			{
				AOGuidingParameters parms = null;
				parms = GetGuidingParameters();

				// Maps the integer setting to a gain; 7 gives 0.7, set on both axes.
				float gain = aggr/10.0F;

				parms.GainX = gain;
				parms.GainY = gain;

				ChangeGuideParameters(parms, true);
			}

			public int GetAggressiveness()
			{
				AOGuidingParameters parms = null;
				parms = GetGuidingParameters();

				// The inverse of SetAggressiveness, rounded to the nearest step: the gain 0.7f that
				// SetAggressiveness(7) stores is slightly below 0.7 and returns 7.
				int aggr = (int)Math.Round(parms.GainX*10.0);

				return aggr;
			}

			/// <summary>
			/// Unlike most setters here, this one throws when no camera is connected instead of
			/// returning quietly.
			/// </summary>
			public unsafe void SetGuidingBoxSize(int size)
			{
				if (tracking == null)
					throw new Exception("No camera connected");
				tracking->GuidingBoxSize = size;
			}

			/// <summary>
			/// Needs a tracking object; none of SetAutoSaveGuideLog, GetCentroidBoxSize,
			/// GetDelayBetweenStarLocations, SetCentroidBoxSize, SetDelayBetweenStarLocations or
			/// SetCalibrationBox checks for null.
			/// </summary>
			public unsafe void SetAutoSaveGuideLog(bool save)
			{
				tracking->AutoSaveGuideLog = save;
			}

			/// <summary>
			/// Writes the native hot pixel list to filename as XML, creating or overwriting the
			/// file. Throws when no camera is connected.
			/// </summary>
			public unsafe void SaveHotPixelMap(string filename)
			{
				int i;
				List<HotPixelSer> hotPixelsSer = null;
                TextWriter textWriter = null;
                XmlSerializer serializer = null;

				if (tracking == null)
					throw new Exception("No camera connected");
			
				try
				{
					hotPixelsSer = new List<HotPixelSer>();
					// The count is read from the native map again on every pass.
					for (i=0;i<Interop.GetNumOfHotPixels(tracking->HotPixelMap);i++)
					{
						// Each native entry is read as a 32-bit integer at byte offset 0, another
						// at offset 4 and a float at offset 8; the entry pointer is fetched once
						// for each field.
						HotPixelSer hotPixelSer 
							= new HotPixelSer(
						(Int32)(*(int*)((long)Interop.GetHotArrayPixel(tracking->HotPixelMap, i))),
						(Int32)(*(int*)((long)Interop.GetHotArrayPixel(tracking->HotPixelMap, i)+4)),
						(Single)(*(float*)((long)Interop.GetHotArrayPixel(tracking->HotPixelMap, i)+8))
						);
						hotPixelsSer.Add(hotPixelSer);
					}
	
                    textWriter = new StreamWriter(filename);
                    serializer = new XmlSerializer(hotPixelsSer.GetType());
                    serializer.Serialize(textWriter, hotPixelsSer);
                    textWriter.Close();
                    hotPixelsSer.Clear();

					if (hotPixelsSer is IDisposable)
						(hotPixelsSer as IDisposable).Dispose();
				}
				catch (Exception)
				{
					// Any failure, in reading or in writing, closes the writer and is rethrown as
					// a plain Exception with a fixed message, so the original error detail is
					// lost.
					if (textWriter != null)
						textWriter.Close();
					throw new Exception("Error writting file");
				}
			}

			/// <summary>
			/// Does nothing without a tracking object or AO handle. true sends 20000 to
			/// QHY9SetCoolerTemperature and false sends 0.
			/// </summary>
			public unsafe void WarmUp(bool warmUp)
			{
				if(tracking == null)
				    return;
			    if (tracking->AOControl == 0)
				    return;

                if (warmUp)
                    Sample_Utils.QHY9SetCoolerTemperature(tracking->AOControl, 20000);
                else
                    Sample_Utils.QHY9SetCoolerTemperature(tracking->AOControl, 0);

			}

			public unsafe int GetCentroidBoxSize()
			{
				int size = tracking->CentroidBoxSize;
				return size;
			}
			public unsafe int GetDelayBetweenStarLocations()
			{
				int delay = tracking->DelayBetweenStarLocations;
				return delay;
			}
		

			/// <summary>
			/// Rate reported by the capture object, unlike GetLastFPS, which reads the value stored
			/// on the tracking object.
			/// </summary>
			public unsafe float GetFPS()
			{
				float fps = Interop.GetFPS(VideoCapture);
				return fps;
			}

			/// <summary>
			/// Returns (0,0) when there is no tracking object or no interface point, so (0,0) can
			/// also mean no centre has been set.
			/// </summary>
			public unsafe Point GetGuideCenter()
			{
				Point point = new Point(0,0);
				if(tracking == null)
					return point;
				if(tracking->Interface == 0)
					return new Point(0,0);
				// The float coordinates are truncated toward zero, so 12.8 becomes 12.
				point = new Point((int)Interop.GetPointX(tracking->Interface), (int)Interop.GetPointY(tracking->Interface));
				return point;
			}

			/// <summary>
			/// Turns a tightly packed 8-bit buffer of width*height bytes into a grayscale bitmap.
			/// The source must hold at least that many bytes, with no row padding.
			/// </summary>
			private unsafe Bitmap GetImage(int width, int height, IntPtr ptr)
			{
				Bitmap image = null;
				byte[] buffer = null;
				int bytes;
				BitmapData bmpData = null;
				image = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
				
                // With no source pointer the new bitmap comes back empty and without the grayscale
                // palette.
                if (ptr == IntPtr.Zero)
					return image;

			    bytes = width*height;
				
				 Rectangle rect = new Rectangle(0, 0, width, height);
				
				// For width 10 the stride is 12, so row r starts at Scan0 + 12*r and the copy
				// leaves two bytes at the end of each row untouched.
				bmpData = image.LockBits(rect, ImageLockMode.ReadWrite, image.PixelFormat);
				buffer = new byte[bytes];
				
				Marshal.Copy(ptr, buffer, 0, bytes);
				
				// Each row starts at a multiple of the stride, which is padded to four bytes.
				for (int row = 0; row < height; row++)
					Marshal.Copy(buffer, row * width, bmpData.Scan0 + row * bmpData.Stride, width);
				image.UnlockBits(bmpData);
				buffer = null;

				// The palette is set after UnlockBits, because the bitmap must not be locked while
				// it is changed.
				SetGrayscalePalette(image);

							return image;
			}

			/// <summary>
			/// Makes palette entry i the gray (i,i,i), so pixel values 0 to 255 show as black to
			/// white. Expects a bitmap whose palette has at least 256 entries.
			/// </summary>
			public static void SetGrayscalePalette(Bitmap image)
			{
				int i;
				ColorPalette pal = null;

				// Image.Palette returns a copy, so the edited palette takes effect only when it is
				// assigned back.
				pal = image.Palette;

				for(i = 0; i < 256; i++)
				{
					Color color = Color.FromArgb(i,i,i);
					pal.Entries[i] = color;
				}
				image.Palette = pal;
			}

			/// <summary>
			/// Returns null, or a boxed Point whose coordinates are truncated to int. Callers must
			/// test for null before unboxing.
			/// </summary>
			public unsafe ValueType GetStarPoint()
			{
				if(tracking == null || tracking->UsePoint == 0)
					return null;

				Point point = new Point((int)Interop.GetPointX(tracking->UsePoint),
					(int)Interop.GetPointY(tracking->UsePoint));
				return point;
			}

			/// <summary>
			/// Passes on the maximum step count defined in Sample_Utils.
			/// </summary>
			public int GetMaxAOSteps()
			{
				 int maxSteps = Sample_Utils.MaxAOSteps;
				return maxSteps;
			}

			/// <summary>
			/// The getters from here to GetLastRMSY return 0 when there is no tracking object, so 0
			/// does not by itself mean a measured zero.
			/// </summary>
			public unsafe float GetLastSNR()
			{
				if(tracking == null)
					return 0;

				float snr = tracking->SNR;
				return snr;
			}

			public unsafe float GetLastFPS()
			{
				if(tracking == null)
					return 0;

				float fps = tracking->FPS;
				return fps;
			}

			public unsafe float GetLastAverageSNR()
			{
				if(tracking == null)
					return 0;

				float average = tracking->SNRAverage;
				return average;
			}

			public unsafe float GetLastErrorX()
			{
				if(tracking == null)
					return 0;

				// A zero error-point handle also gives 0, for example before any guide error has
				// been measured.
				if(tracking->ErrorPixels == 0)
					return 0;

				float errorX = Interop.GetPointX(tracking->ErrorPixels);
				return errorX;
			}

			public unsafe float GetLastErrorY()
			{
				if(tracking == null)
					return 0;

				if(tracking->ErrorPixels == 0)
					return 0;

				float errorY = Interop.GetPointY(tracking->ErrorPixels);
				return errorY;
			}

			public unsafe float GetLastStdDevX()
			{
				if(tracking == null)
					return 0;

				float stdDevX = tracking->StdDevMainX;
				return stdDevX;
			}

			public unsafe float GetLastStdDevY()
			{
				if(tracking == null)
					return 0;

				float stdDevY = tracking->StdDevMainY;
				return stdDevY;
			}

			public unsafe float GetLastRMSX()
			{
				if(tracking == null)
					return 0;

				float rmsX = tracking->RMSMainX;
				return rmsX;
			}

			public unsafe float GetLastRMSY()
			{
				if(tracking == null)
					return 0;

				float rmsY = tracking->RMSMainY;
				return rmsY;
			}

			/// <summary>
			/// True only when the action code says locating and the native locating flag is also
			/// set.
			/// </summary>
			public unsafe bool IsLocating()
			{
				if(tracking == null)
					return false;
				if(tracking->Action == ACTION_LOCATING && tracking->Locating)
					return true;
				else
					return false;
			}

			/// <summary>
			/// The two calibration queries share the action code and the calibrating flag and are
			/// told apart by IsAOCalibration.
			/// </summary>
			public unsafe bool IsCalibratingAO()
			{
				if(tracking == null)
					return false;
				if(tracking->Action == ACTION_CALIBRATING && tracking->AOCalibrating &&
					tracking->IsAOCalibration )
					return true;
				else
					return false;
			}

			public unsafe bool IsCalibratingMount()
			{
				if(tracking == null)
					return false;
				if(tracking->Action == ACTION_CALIBRATING && tracking->AOCalibrating &&
					!tracking->IsAOCalibration )
					return true;
				else
					return false;
			}

			public unsafe bool IsGuiding()
			{
				if(tracking == null)
					return false;
				if(tracking->Action == ACTION_GUIDING && tracking->Guiding )
					return true;
				else
					return false;
			}
		
			/// <summary>
			/// -273 stands for no reading, returned when there is no tracking object or no AO
			/// handle.
			/// </summary>
			public unsafe float GetTemperature()
			{
				if(tracking == null)
					return -273;
				if(tracking->AOControl == 0)
					return -273;

				float temp = Sample_Utils.GetTempQHY5(tracking->AOControl);

				return temp;
			}

			/// <summary>
			/// Refuses while guiding and otherwise returns the result of MoveGuidingCenter.
			/// </summary>
			public unsafe bool SelectGuidingCenter(int x, int y)
			{
				if(tracking == null)
					return false;
				if(tracking->Guiding)
					return false;
				bool ret = MoveGuidingCenter(x,y);

				return ret;
			}

			public unsafe void SetCentroidBoxSize(int size)
			{
				tracking->CentroidBoxSize = size;
			}

			public unsafe void SetDelayBetweenStarLocations(int delay)
			{
				tracking->DelayBetweenStarLocations = delay;
			}

			/// <summary>
			/// The rotator angle is stored in radians: 90 degrees becomes 90/180*Pi, which is
			/// 1.5707964. Declination and pier side are stored as given.
			/// </summary>
			public unsafe void SetCalibrationMountParameters(float declination, int pierSide, float rotatorAngle)
			{
				if (tracking == null)
					return;
				tracking->RotatorAngle = rotatorAngle/180*Pi;
				tracking->Declination = declination;
				tracking->PierSide = pierSide;
			}

			/// <summary>
			/// Stores how the DEC and RA directions are inverted for the east and west pier sides.
			/// </summary>
			public unsafe void SetBehaviourOfPierFlip(bool invertDEC, bool invertRA)
			{
				if (tracking == null)
					return;
				tracking->InvertDECEastWest = invertDEC;
				tracking->InvertRAEastWest = invertRA;
			}

			/// <summary>
			/// Resets the AO by moving it to absolute position (0,0).
			/// </summary>
			public void SoftResetAO()
			{
				MoveAOAbsolute(0,0);
			}

			/// <summary>
			/// Starts the native dark-frame capture and returns whether it started. Completion
			/// comes later through the DarkFrameFinished pipe message.
			/// </summary>
			public unsafe bool TakeDarkFrame()
			{
				if(tracking == null)
					return false;

				bool ret = Sample_Utils.TakeDarkFrameCalibration(tracking);

				return ret;
			}

			/// <summary>
			/// Switching dark-frame use on or off always turns hot pixel map use off, so at most
			/// one of the two is active.
			/// </summary>
			public unsafe void UseDarkFrame(bool use)
			{
				if (tracking == null)
					return;
				tracking->UseDarkFrame = use;
				tracking->HotPixelMapUsed = false;
				raise_DarkFrameUsageChanged(use, tracking->IsDarkFrameValid);
				// The hot pixel map is reported as off, and as valid only when it holds at least
				// one pixel.
				if(Interop.GetNumOfHotPixels(tracking->HotPixelMap) > 0)
                {
					raise_HotPixelMapUsageChanged(false, true);
                }
				else
					raise_HotPixelMapUsageChanged(false, false);
			}

			/// <summary>
			/// Turning the hot pixel map on or off always turns dark-frame use off. The map is
			/// reported as valid without checking how many pixels it has.
			/// </summary>
			public unsafe void UseHotPixelMap(bool use)
			{
				if (tracking == null)
					return;
				tracking->HotPixelMapUsed = use;
				tracking->UseDarkFrame = false;
				raise_HotPixelMapUsageChanged(use, true);
				raise_DarkFrameUsageChanged(false, tracking->IsDarkFrameValid);
			}

			/// <summary>
			/// -1 means no tracking object; otherwise this is the native minimum signal used for
			/// locating.
			/// </summary>
			public unsafe float GetMinimumSNR()
			{
				if (tracking == null)
					return -1;
				float minSNR = tracking->LocateMinSig;
				return minSNR;
			}

			/// <summary>
			/// Only SSAG, ASCOM and Lodestar cameras are asked, and only when a driver object
			/// exists; the answer then comes from the driver.
			/// </summary>
			public unsafe bool CameraCanBin()
			{
				if(CameraType == CameraTypes.SSAG || CameraType == CameraTypes.ASCOM_CAMERA || CameraType == CameraTypes.LODESTAR)
				{
					if (CameraDriverObj == null)
						return false;
					return CameraDriverObj->CanBin;
				}
				else
					return false;
			}

			public unsafe void SetMinimumSNR(float minimum)
			{
				if (tracking == null)
					return;
				tracking->LocateMinSig = minimum;
			}

			public unsafe void SetCalculateCentroid(bool calculate)
			{
				if (tracking == null)
					return;
				tracking->CalculateCentroid = calculate;
			}

			/// <summary>
			/// Returns the requested value rather than reading it back, and false when there is no
			/// tracking object.
			/// </summary>
			public unsafe bool SetAutoCalculateGuideCenter(bool calculate)
			{
				if (tracking == null)
					return false;
                tracking->AutoCalculateGuideCenter = calculate;
				return calculate;
			}

			public unsafe bool GetAutoCalculateGuideCenter()
			{
				if (tracking == null)
					return false;
                return tracking->AutoCalculateGuideCenter;
			}

			/// <summary>
			/// Returns an empty string without a tracking object and a fixed text when the native
			/// report pointer is 0.
			/// </summary>
			public unsafe string GetLastST4CalibrationReport()
			{
				if (tracking == null)
					return "";
				if (tracking->ST4CalibrationError == 0)
					return "No error report available";
				
                // Reads a null-terminated 8-bit string from native memory, decoded with the
                // system's default ANSI code page.
                return new string((sbyte*)tracking->ST4CalibrationError);
			}

			/// <summary>
			/// Returns the same fixed text whether or not a tracking object exists.
			/// </summary>
			public unsafe string GetLastCalibrationReport()
			{
				if (tracking == null)
					return "No error report available";
				
				return "No error report available";
			}

			/// <summary>
			/// Stores the flag only when a camera driver exists, and returns false in every case.
			/// </summary>
			public unsafe bool SetAutoHomeSituation(bool isAutoHome)
			{
				if (CameraDriverObj == null)
					return false;

                AutoHomeStartGuiding = isAutoHome;
				return false;
			}

            /// <summary>
            /// Turns on the use of saved rotator settings. They reach a rotator engine only when
            /// ConnectToAO next builds one.
            /// </summary>
            public void SetRotatorConfiguration(int homeStep, bool reverse, float zero, float maxAngle, int speed)
            {
                RotatorUseSavedParameters = true;
                RotatorLastHomeStep = homeStep; 
                RotatorRev = reverse;
                RotatorZero = zero;
                RotatorMaxAngle = maxAngle;
                // A speed of -1 selects the default speed 5; every other value is kept as given.
                if (speed == -1)
                {
                    RotatorSpeed = 5;
                }
                else
                {
                    RotatorSpeed = speed;
                }
            }

			/// <summary>
			/// Stores the mount object and does nothing else.
			/// </summary>
			public void SetASCOMMount(ASCOMMount mount)
			{
				AscomMount = mount;
			}

			/// <summary>
			/// Returns an empty list without a tracking object or AO handle. Otherwise it reads the
			/// stored calibration pulses by index, keeping only the plausible ones.
			/// </summary>
			public unsafe List<CalibrationStep> GetLastCalibrationSteps()
			{
				List<CalibrationStep> calibrationSteps = new List<CalibrationStep>();
				CalibrationStep step = null;

                if (tracking == null)
                {
                    return calibrationSteps;
                }
                if (tracking->AOControl == 0)
                {
                    return calibrationSteps;
                }
                AO.Point* p;
                float date;
                int i = 0;
				while (true)
                {
                    p = (AO.Point*)Sample_Utils.GetLastCalibrationPulse(tracking, i);
                    date = Sample_Utils.GetLastCalibrationPulseDate(tracking, i);
                    // A null point or a date of -1 marks the end; if index 3 returns -1, indices 0
                    // to 2 are the only ones examined.
                    if (p == null || date == -1)
                    {
                        break;
                    }
                    // Entries need a positive date and both coordinates strictly between 1 and
                    // 2000, so a point at (1, 500) is skipped and (2, 500) is kept. Skipped
                    // entries still advance the index.
                    if (date > 0 && p->x > 1 && p->x < 2000 && p->y > 1 && p->y < 2000)
                    {
                        step = new CalibrationStep();

                        step.x = p->x;
                        step.y = p->y;
                        step.date = date;
                        calibrationSteps.Add(step);
                    }
                    i++;

                }

                return calibrationSteps;
            }

			/// <summary>
			/// Sets whether calibration uses a box and how large it is. Needs a tracking object.
			/// </summary>
			public unsafe void SetCalibrationBox(bool useBox, Int16 boxSize)
			{
				tracking->UseCalibrationBox = useBox;
				tracking->CalibrationBoxSize = boxSize;
			}

            #region Nested type: AOStatusChangedDelegate

            public delegate void AOStatusChangedDelegate(bool isConnected);

            #endregion

            #region Nested type: AbortLocateDelegate

            public delegate void AbortLocateDelegate();

            #endregion

            #region Nested type: CalibrationCancelDelegate

            public delegate void CalibrationCancelDelegate(bool isAO);

            #endregion

            #region Nested type: CalibrationStartDelegate

            public delegate void CalibrationStartDelegate(bool isAO);

            #endregion

            #region Nested type: CalibrationSuccessfulDelegate

            public delegate void CalibrationSuccessfulDelegate();

            #endregion

            #region Nested type: DarkFrameUsageChangedDelegate

            public delegate void DarkFrameUsageChangedDelegate(bool isOn, bool isValid);

            #endregion

            #region Nested type: HotPixelMapUsageChangedDelegate

            public delegate void HotPixelMapUsageChangedDelegate(bool isOn, bool isValid);

            #endregion

            #region Nested type: LogAvailableDelegate

            /// <summary>
            /// Carries one guiding log sample: camera error, position, corrections, averages,
            /// standard deviations and total error.
            /// </summary>
            public delegate void LogAvailableDelegate(float xErrorCamera, float yErrorCamera, float x, float y,
                                                      float errorX, float errorY, int corrX, int corrY, float averageX, float averageY, float stdDevX, float stdDevY, float stdDevTot, float errorTot);

            #endregion

            #region Nested type: NewBufferDelegate

            public delegate void NewBufferDelegate();

            #endregion

            #region Nested type: NewDarkFrameAvailableDelegate

            public delegate void NewDarkFrameAvailableDelegate();

            #endregion

            #region Nested type: NewHotPixelMapDelegate

            public delegate void NewHotPixelMapDelegate(int numberHotPixelsFound);

            #endregion

            #region Nested type: NewImageAvailableDelegate

            public delegate void NewImageAvailableDelegate(Bitmap image);

            #endregion

            #region Nested type: NewMessageFromPipeServerAssyncDelegate

            /// <summary>
            /// Private and started only through BeginInvoke, so NewMessageFromPipeServerProcessing
            /// runs off the pipe-reading thread.
            /// </summary>
            private delegate void NewMessageFromPipeServerAssyncDelegate(String message);

            #endregion

            #region Nested type: ParametersChangedDelegate

            public delegate void ParametersChangedDelegate();

            #endregion

            #region Nested type: RotatorMaxAngleChangedDelegate

            public delegate void RotatorMaxAngleChangedDelegate(float angle);

            #endregion

            #region Nested type: RotatorPositionChangedDelegate

            /// <summary>
            /// Shared by RotatorMoved and RotatorHalt; the argument is the rotator step.
            /// </summary>
            public delegate void RotatorPositionChangedDelegate(int step);

            #endregion

            #region Nested type: RotatorReverseChangedDelegate

            public delegate void RotatorReverseChangedDelegate(bool isReversed);

            #endregion

            #region Nested type: RotatorSpeedChangedDelegate

            public delegate void RotatorSpeedChangedDelegate(int speed);

            #endregion

            #region Nested type: RotatorZeroChangedDelegate

            public delegate void RotatorZeroChangedDelegate(int step);

            #endregion

            #region Nested type: ST4BumpDelegate

            public delegate void ST4BumpDelegate(int bump, float duration);

            #endregion

            #region Nested type: SelectedGuideCenterChangedDelegate

            public delegate void SelectedGuideCenterChangedDelegate(float x, float y);

            #endregion

            #region Nested type: StartStarLocateDelegate

            public delegate void StartStarLocateDelegate();

            #endregion

            #region Nested type: StopCalibrationDelegate

            public delegate void StopCalibrationDelegate(bool isSuccess);

            #endregion

            #region Nested type: TrackingStatusChangedDelegate

            public delegate void TrackingStatusChangedDelegate(String status, int type);

            #endregion
        }

    
}
