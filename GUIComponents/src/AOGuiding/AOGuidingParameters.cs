namespace AOGuiding
{
	/// <summary>
	/// Guiding parameters of the AO unit: its calibration, the guiding settings and the mount
	/// (ST4) calibration. A class, so callers share and change one instance.
	/// </summary>
	public class AOGuidingParameters
	{
		public float StepsPerPixel_XImageToSteps_X;
		public float StepsPerPixel_XImageToSteps_Y;
		public float StepsPerPixel_YImageToSteps_X;
		public float StepsPerPixel_YImageToSteps_Y;

		public float GainX;
		public float GainY;
		public float MinimumCorrenction;
		public float Angle;

		public int MotorSpeed;
		public int Delay;
		public int FramesToSkip;
		public int DitherSize;
		public int Feedback;
		public int BinX;
		public int BinY;

		public float XAxisBacklash;
		public float YAxisBacklash;

		public float CurrentDitherX;
		public float CurrentDitherY;

		public bool IsST4Valid;
		public bool IsAOCalibrated;

		/// <summary>
		/// A field, not a property, so that members of the struct can be assigned in place.
		/// </summary>
		public ST4CalibrationParameters ST4;
	}
}
