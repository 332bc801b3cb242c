/*
 * The action's state and settings, declared as extern properties whose accessors are marked
 * InternalCall, so each read or write goes to the runtime rather than to a C# body. All are
 * read-only except MaximumEventsPerSecond, which can only be set.
 */
namespace Rendario.XT.Common.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // The IAction state and settings on the action coclass, extern like its other members.
    public partial class ActionClass
    {
        public virtual extern bool IsStartable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern bool IsCancellable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern bool IsAbortable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The name arrives as a BSTR and is marshalled into a managed string.
        /// </summary>
        public virtual extern string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern enActionState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Conditions and Parameters are marshalled as interface pointers.
        /// </summary>
        public virtual extern Conditions Conditions { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern Parameters Parameters { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern double TimeOutTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern double ExpectedExecutionTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern int Progress { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern int MaximumEventsPerSecond { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
