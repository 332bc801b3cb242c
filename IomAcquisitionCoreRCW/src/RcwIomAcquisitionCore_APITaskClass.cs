/*
 * Declares the creatable COM class for tasks, implementing ITask and the Task interface without a
 * generated class interface; each method here forwards to the native object.
 */
namespace IomAcquisitionCoreRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("98D36FDA-DC92-41B5-A2ED-FAFCE416F8A2"), ClassInterface(ClassInterfaceType.None)]
    public partial class TaskClass : ITask, Task
    {
        /// <summary>
        /// Extern with InternalCall, so the runtime supplies a body that calls into the underlying
        /// COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsStartable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Wait();
    }
}
