/*
 * Native-memory helpers built around a marshal_context. UnicodeStringMarshaler copies a managed
 * string into unmanaged UTF-16 memory and hands its pointer to the caller. NativeHandleOwner frees
 * a native byte array. marshal_context keeps a list of such nodes and disposes each IDisposable
 * one when it is disposed. The _Needs_Context flag is static, so ContextFreeNode's false value
 * hides the base's true only when it is read through ContextFreeNode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }

    internal class NativeHandleOwner : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void Release()
        {
            NativeMethods.DeleteArray(_ptr);
            // Nulling the pointer means a later release passes null instead of the freed address;
            // ReleaseFinal leaves the pointer set.
            _ptr = null;
        }

        private unsafe void ReleaseFinal()
        {
            NativeMethods.DeleteArray(_ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Release();
            else
                ReleaseFinal();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NativeHandleOwner()
        {
            Dispose(false);
        }
    }

    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
        {
            // A null string gives IntPtr.Zero, so the caller's slot gets a null pointer; the
            // memory stays valid until this object is disposed.
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        private void Release()
        {
            FreeString();
        }

        private void FreeString()
        {
            if (_ip != IntPtr.Zero)
                Marshal.FreeHGlobal(_ip);
            // Zeroing the handle makes repeated disposal skip the free.
            _ip = IntPtr.Zero;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Release();
            else
                FreeString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~UnicodeStringMarshaler()
        {
            Dispose(false);
        }
    }

    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        private void ReleaseAll()
        {
            // The list is not cleared, so a second Dispose disposes every node again;
            // marshal_context has no finalizer, so without an explicit Dispose its nodes are left
            // to their own finalizers.
            foreach (object node in _clean_up_list)
            {
                var disposable = node as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseAll();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public class ContextMarker
        {
        }
    }

    internal class ContextFreeNode : context_node_base
    {
        public static new bool _Needs_Context = false;
    }
}
