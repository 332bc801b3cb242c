namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Identifies what possible viewpoints the user may have.
	/// </summary>
	public enum enSightPosition
	{
		/// <summary>
		/// Condition in that state there is no controlable viewpoint.
		/// </summary>
		enSightPositionUnknown = 0,
		/// <summary>
		/// Changes the viewpoint to the default position by moving the electron beam.
		/// </summary>
		enSightPositionPrimaryBeam = 1,
		/// <summary>
		/// Changes the viewpoint to the position viewing the specimen chamber through the navigation camera.
		/// </summary>
		enSightPositionNavCam = 2,
		/// <summary>
		/// Changes the viewpoint to the position viewing the specimen chamber through the infrared-camera.
		/// </summary>
		enSightPositionIRCamera = 3,
		/// <summary>
		/// Changes the viewpoint to the position viewing the specimen chamber through the optical microscope.
		/// </summary>
		enSightPositionOpticalMicroscope = 4,
		/// <summary>
		/// Changes the viewpoint to the default electron/ion column intersection.
		/// </summary>
		enSightPositionNavigation3d = 5,
		/// <summary>
		/// Changes the viewpoint to the position viewing the specimen chamber through the Fluorescence light microscope.
		/// </summary>
		enSightPositionFluorescenceLightMicroscope = 6
	}
}
