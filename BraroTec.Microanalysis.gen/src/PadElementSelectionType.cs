namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Enumeration PadElementSelectionType.
    /// </summary>
    /// <remarks>
    /// The GUID for this enumeration is: {3673D83A-D9BD-43F5-BE20-97DA1F3B1DA4}.
    /// </remarks>
    [System.Runtime.InteropServices.Guid("3673D83A-D9BD-43F5-BE20-97DA1F3B1DA4")]
    public enum PadElementSelectionType
    {
        
        /// <summary>
        /// The numeric values cross the COM boundary as ints and must stay in step with the type
        /// library.
        /// </summary>
        PadElementSelectionAuto = 0,
        
        /// <summary>
        /// Renumbering any member changes what the native side receives.
        /// </summary>
        PadElementSelectionUser = 1,
        
        PadElementSelectionExcluded = 2,
    }
}
