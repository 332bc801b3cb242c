using System;

namespace ImageProcessing.ParticleProcessing.MLA
{
	/// <summary>
	/// Attempting to be parameters to configure as needed.
	/// </summary>
	[Serializable]
	public class MlaSplitterSettings : IMlaSplitterSettings
	{
		private const int _eDeaggAmount = 5;
		private const int _tDeaggPercent = 6;
		private const int _fDeaggThresh = 20;

		private const int E_STEP_SIZE = 1;
		private const int T_STEP_SIZE = 1;
		/// <summary>
		/// This is the only public step constant, so it can be read from outside this class. The
		/// other defaults are private.
		/// </summary>
		public const int F_STEP_SIZE = 3;

		private const int defaultLoopIterations = 1;

		/// <summary>
		/// Create default settings for usage in deagging a 256x256 image. These are most likely not optimized for performance.
		/// </summary>
		/// <returns></returns>
		public static MlaSplitterSettings CreateDefaults()
		{
			// The defaults here give the same values as the property initialisers, so new
			// MlaSplitterSettings() and CreateDefaults() produce equal settings.
			return new MlaSplitterSettings()
			{
				EDeaggAmount = _eDeaggAmount,
				TDeaggPercent = _tDeaggPercent,
				FDeaggThresh = _fDeaggThresh,
				EStepSize = E_STEP_SIZE,
				TStepSize = T_STEP_SIZE,
				FStepSize = F_STEP_SIZE,
				LoopIterations = defaultLoopIterations,
				SplitSequence = new[] {SplitType.F, SplitType.T, SplitType.E}
			};
		}

		/// <summary>
		/// Eroding factor (in pixels)
		/// </summary>
		public int EDeaggAmount { get; set; } = _eDeaggAmount;

		/// <summary>
		/// Number of Sobel cleaning steps to run
		/// </summary>
		public int TDeaggPercent { get; set; } = _tDeaggPercent;

		/// <summary>
		///  Watershed BSE threshold for F particles.
		/// </summary>
		public int FDeaggThresh { get; set; } = _fDeaggThresh;

		/// <summary>
		/// Erosion step size to try to split particles faster
		/// </summary>
		public int EStepSize { get; set; } = E_STEP_SIZE;

		/// <summary>
		/// Sobel cleaning step size to try to split particles faster
		/// </summary>
		public int TStepSize { get; set; } = T_STEP_SIZE;

		/// <summary>
		/// Watershed BSE threshold step size to try to split particles faster
		/// </summary>
		public int FStepSize { get; set; } = F_STEP_SIZE;

		/// <summary>
		/// Number of times to loop through the splitters
		/// </summary>
		public int LoopIterations { get; set; } = defaultLoopIterations;

		/// <summary>
		/// Array of one or more splitter types in the order to try using them to attempt to split the particles.
		/// </summary>
		public SplitType[] SplitSequence { get; set; } = new SplitType[] {SplitType.F, SplitType.T, SplitType.E };
	}
}
