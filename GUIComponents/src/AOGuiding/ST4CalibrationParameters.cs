/*
 * Groups one guiding calibration into a single value type with public fields and no behaviour: for
 * each of four directions (RA and DEC, positive and negative) an int duration plus an X/Y float
 * pair, then per-direction limits, followed by values that apply to the whole calibration.
 */
namespace AOGuiding
{
	/// <summary>
	/// Guide System Struct
	/// </summary>
	public struct ST4CalibrationParameters
	{
		/// <summary>
		/// Being a struct, assigning or passing it copies every field, so changes to a copy don't
		/// reach the original.
		/// </summary>
		public int RAPositiveBacklashBumpDuration;
		public float RAPositivePixelsPerSecondX;
		public float RAPositivePixelsPerSecondY;

		public int RANegativeBacklashBumpDuration;
		public float RANegativePixelsPerSecondX;
		public float RANegativePixelsPerSecondY;

		public int DECPositiveBacklashBumpDuration;
		public float DECPositivePixelsPerSecondX;
		public float DECPositivePixelsPerSecondY;

		public int DECNegativeBacklashBumpDuration;
		public float DECNegativePixelsPerSecondX;
		public float DECNegativePixelsPerSecondY;

		public float RAPositiveLimitX;
		public float RAPositiveLimitY;
		public int RAFromPositiveBumpDuration;

		public float RANegativeLimitX;
		public float RANegativeLimitY;
		public int RAFromNegativeBumpDuration;

		public float DECPositiveLimitX;
		public float DECPositiveLimitY;
		public int DECFromPositiveBumpDuration;

		public float DECNegativeLimitX;
		public float DECNegativeLimitY;
		public int DECFromNegativeBumpDuration;
	
		public float Declination;
		public float RotatorAngle;

		/// <summary>
		/// Plain ints with no enum; MountGuideType holds an Engine.GuideType value.
		/// </summary>
		public int PierSide;
		public int MountGuideType;

		public float ParallelError;
		public float OrthogonalError;
	}
}
