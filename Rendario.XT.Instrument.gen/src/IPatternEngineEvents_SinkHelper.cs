/*
 * Relays each event of IPatternEngineEvents to the delegate stored in the field of the same name,
 * so a plain .NET handler can receive the callbacks. The constructor starts every delegate at null
 * and the cookie at zero. Each event method reads only its own field: if it is set, the arguments
 * go through unchanged, and if it is null the call does nothing. Handlers therefore have to be
 * stored in the fields before the events arrive, because an event raised while its field is null
 * is dropped and not queued.
 */
namespace Rendario.XT.Instrument.gen
{

    // Helper advisory sink associated with interface IPatternEngineEvents
    
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
   public sealed class IPatternEngineEvents_SinkHelper : IPatternEngineEvents
	{
		/// <summary>
		/// Starts at zero in the constructor. Nothing in this class reads it or changes it
		/// afterwards.
		/// </summary>
		public System.Int32 m_dwCookie;

      /// <summary>
      /// These delegate fields are public, so code outside the class can assign them directly. A
      /// null field means that event is ignored. A combined delegate calls each handler in turn,
      /// and if one throws, the later handlers are skipped and the exception goes back to the
      /// caller of the event method.
      /// </summary>
      public IPatternEngineEvents_OnStateChangedEventHandler m_OnStateChangedDelegate ;

      public IPatternEngineEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate ;

      public IPatternEngineEvents_OnActivePatternChangedEventHandler m_OnActivePatternChangedDelegate ;

      public IPatternEngineEvents_OnPatternProgressChangedEventHandler m_OnPatternProgressChangedDelegate ;

      public IPatternEngineEvents_OnRemainingTimeChangedEventHandler m_OnRemainingTimeChangedDelegate ;

      public IPatternEngineEvents_OnCleaningCrossSectionInterLineProgressChangedEventHandler m_OnCleaningCrossSectionInterLineProgressChangedDelegate ;

      public IPatternEngineEvents_OnCleaningCrossSectionIntraLineProgressChangedEventHandler m_OnCleaningCrossSectionIntraLineProgressChangedDelegate ;

      public IPatternEngineEvents_OnCleaningCrossSectionForcedToNextLineEventHandler m_OnCleaningCrossSectionForcedToNextLineDelegate ;

      public IPatternEngineEvents_OnElapsedTimeChangedEventHandler m_OnElapsedTimeChangedDelegate ;

      public IPatternEngineEvents_OnCleaningCrossSectionForcedToPreviousLineEventHandler m_OnCleaningCrossSectionForcedToPreviousLineDelegate ;

      public IPatternEngineEvents_OnPatternProgressFloatChangedEventHandler m_OnPatternProgressFloatChangedDelegate ;

      public IPatternEngineEvents_OnPatternPassesDoneChangedEventHandler m_OnPatternPassesDoneChangedDelegate ;

      public IPatternEngineEvents_OnEndpointDetectedEventHandler m_OnEndpointDetectedDelegate ;


      /// <summary>
      /// The constructor is internal, so only code in this assembly can create the sink. Setting
      /// the fields to null and zero only repeats the default values, so a new sink ignores every
      /// event until its fields are assigned.
      /// </summary>
      internal IPatternEngineEvents_SinkHelper ()
		{
			m_dwCookie = 0  ;
			m_OnStateChangedDelegate = null ;
			m_OnProgressChangedDelegate = null ;
			m_OnActivePatternChangedDelegate = null ;
			m_OnPatternProgressChangedDelegate = null ;
			m_OnRemainingTimeChangedDelegate = null ;
			m_OnCleaningCrossSectionInterLineProgressChangedDelegate = null ;
			m_OnCleaningCrossSectionIntraLineProgressChangedDelegate = null ;
			m_OnCleaningCrossSectionForcedToNextLineDelegate = null ;
			m_OnElapsedTimeChangedDelegate = null ;
			m_OnCleaningCrossSectionForcedToPreviousLineDelegate = null ;
			m_OnPatternProgressFloatChangedDelegate = null ;
			m_OnPatternPassesDoneChangedDelegate = null ;
			m_OnEndpointDetectedDelegate = null ;
		}//IPatternEngineEvents_SinkHelper()
      

      #region IPatternEngineEvents Members

      /// <summary>
      /// This method shows the pattern that every member of this region follows: check the field,
      /// then forward the arguments unchanged. The return inside the block only skips an empty
      /// tail, so it changes nothing.
      /// </summary>
      public void OnStateChanged(enPatterningState a)
      {
        if(m_OnStateChangedDelegate != null)
        {
          m_OnStateChangedDelegate(a);
          return;
        }

      }

      public void OnProgressChanged(System.Int32 a)
      {
        if(m_OnProgressChangedDelegate != null)
        {
          m_OnProgressChangedDelegate(a);
          return;
        }

      }

      public void OnActivePatternChanged(System.Int32 a)
      {
        if(m_OnActivePatternChangedDelegate != null)
        {
          m_OnActivePatternChangedDelegate(a);
          return;
        }

      }

      public void OnPatternProgressChanged(System.Int32 a)
      {
        if(m_OnPatternProgressChangedDelegate != null)
        {
          m_OnPatternProgressChangedDelegate(a);
          return;
        }

      }

      public void OnRemainingTimeChanged(System.Double a)
      {
        if(m_OnRemainingTimeChangedDelegate != null)
        {
          m_OnRemainingTimeChangedDelegate(a);
          return;
        }

      }

      public void OnCleaningCrossSectionInterLineProgressChanged(System.Double a)
      {
        if(m_OnCleaningCrossSectionInterLineProgressChangedDelegate != null)
        {
          m_OnCleaningCrossSectionInterLineProgressChangedDelegate(a);
          return;
        }

      }

      public void OnCleaningCrossSectionIntraLineProgressChanged(System.Double a)
      {
        if(m_OnCleaningCrossSectionIntraLineProgressChangedDelegate != null)
        {
          m_OnCleaningCrossSectionIntraLineProgressChangedDelegate(a);
          return;
        }

      }

      /// <summary>
      /// This event carries no data, so the delegate is called with no arguments. Only the fact
      /// that it fired reaches the handler.
      /// </summary>
      public void OnCleaningCrossSectionForcedToNextLine()
      {
        if(m_OnCleaningCrossSectionForcedToNextLineDelegate != null)
        {
          m_OnCleaningCrossSectionForcedToNextLineDelegate();
          return;
        }

      }

      public void OnElapsedTimeChanged(System.Double a)
      {
        if(m_OnElapsedTimeChangedDelegate != null)
        {
          m_OnElapsedTimeChangedDelegate(a);
          return;
        }

      }

      public void OnCleaningCrossSectionForcedToPreviousLine()
      {
        if(m_OnCleaningCrossSectionForcedToPreviousLineDelegate != null)
        {
          m_OnCleaningCrossSectionForcedToPreviousLineDelegate();
          return;
        }

      }

      public void OnPatternProgressFloatChanged(System.Double a)
      {
        if(m_OnPatternProgressFloatChangedDelegate != null)
        {
          m_OnPatternProgressFloatChangedDelegate(a);
          return;
        }

      }

      /// <summary>
      /// The count of passes done arrives as a Double, not as an Int32, and is passed on without
      /// rounding or conversion.
      /// </summary>
      public void OnPatternPassesDoneChanged(System.Double a)
      {
        if(m_OnPatternPassesDoneChangedDelegate != null)
        {
          m_OnPatternPassesDoneChangedDelegate(a);
          return;
        }

      }

      /// <summary>
      /// The only event with more than one argument. All four values are passed in the same order
      /// they arrive, so the handler receives them as a, b, c, d.
      /// </summary>
      public void OnEndpointDetected(System.Boolean a, enEndpointDetectionSignalType b, enEndpointDetectionEndpointType c, System.Int32 d)
      {
        if(m_OnEndpointDetectedDelegate != null)
        {
          m_OnEndpointDetectedDelegate(a, b, c, d);
          return;
        }

      }

      #endregion
    }

}
