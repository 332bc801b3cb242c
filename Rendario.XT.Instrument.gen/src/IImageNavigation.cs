/*
 * Moves and jogs a navigation view and converts between view positions and coordinates.
 * MoveToPosition and StartJogging each take a strategy object, which the CreateDefault methods
 * return per view type. StopJogging takes no view. The interface is IUnknown-based with no
 * DispIds, so member declaration order defines the vtable and must not change.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("34DF1ECF-2D64-4876-A9A0-5CECD8B8A228")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(256)))]
    public interface IImageNavigation
    {
        
        /// <summary>
        /// ViewPosition is passed by reference with [In]. The struct goes to the server as a
        /// pointer and is marshaled only in that direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveToPosition(
                    [In()] NavigationViewType forView, 
                    [In()] ref ViewPosition toPoint, 
                    [In()] [MarshalAs(UnmanagedType.Interface)] IMoveStrategy usingStrategy);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartJogging(
                    [In()] NavigationViewType forView, 
                    [In()] ref ViewTrackVector velocity, 
                    [In()] [MarshalAs(UnmanagedType.Interface)] IJoggingStrategy strategy);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopJogging();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMoveStrategy CreateDefaultMoveStrategy([In()] NavigationViewType forView);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IJoggingStrategy CreateDefaultJoggingStrategy([In()] NavigationViewType forView);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Coordinates ConvertViewPositionToCoordinates(
                    [In()] NavigationViewType forView, 
                    [In()] ref ViewPosition ViewPosition, 
                    [In()] CoordinateSystemType coordinateSystem);
        
        /// <summary>
        /// The argument order differs from ConvertViewPositionToCoordinates. Here the coordinate
        /// system comes before the coordinates; there it follows the view position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ViewPosition ConvertCoordinatesToViewPosition(
                    [In()] NavigationViewType forView, 
                    [In()] CoordinateSystemType coordinateSystem, 
                    [In()] ref Coordinates Coordinates);
    }
}
