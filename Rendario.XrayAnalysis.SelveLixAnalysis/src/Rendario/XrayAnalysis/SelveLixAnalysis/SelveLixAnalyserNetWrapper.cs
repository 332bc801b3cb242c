/*
 * Releases unmanaged resources through the standard dispose-and-finalizer pattern.
 * SelveLixAnalyser destroys and frees the native analyser it points to. The string context nodes
 * free native string copies. marshal_context disposes every IDisposable item placed in its
 * clean-up list. Each release clears its pointer, so a second call finds nothing left to free.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Welteren.BasicTypes.EdsCalibration;

namespace Rendario.XrayAnalysis.SelveLixAnalysis
{
    public partial class SelveLixAnalyser : ISelveLixAnalyser
    {
        /// <summary>
        /// Native analyser owned by this instance; null once it has been destroyed.
        /// </summary>
        private unsafe SelveLixAnalyserNative* m_pImpl;
        private IEdsDetectorCalibration _skywalkerCalibration;
        private StringToManagedIdLookup _managedIdLookup;

        private unsafe void DestroyImpl()
        {
            SelveLixAnalyserNative* impl = m_pImpl;
            if (impl != null)
            {
                // The native object is destroyed before its memory is freed, and the pointer is
                // then cleared so that repeat calls skip this block.
                NativeMethods.DestroySelveLixAnalyserNative(impl);
                NativeMethods.Delete(impl, 8ul);
                m_pImpl = null;
            }
            // Keeps this instance alive until the native calls above have returned.
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Runs on both paths, because native memory has to be freed even when only the
            // finalizer runs.
            DestroyImpl();
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer would do nothing more once the native object has been released.
            GC.SuppressFinalize(this);
        }

        ~SelveLixAnalyser()
        {
            Dispose(false);
        }
    }
}

namespace msclr
{
namespace interop
{
  internal class context_node_base
  {
    public context_node_base() {}

    public static bool _Needs_Context = true;
  }

  internal class NarrowStringContextNode : context_node_base, IDisposable
  {
    private unsafe sbyte* _ptr;

    private unsafe void Release()
    {
      NativeMethods.DeleteArray(_ptr);
      // The pointer is cleared after release so that the freed block is not referenced again.
      _ptr = null;
      GC.KeepAlive(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      Release();
    }

    // Public Destructor (IDisposable)
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // Finalizer
    ~NarrowStringContextNode()
    {
      Dispose(false);
    }
  }

  internal class WideStringContextNode : context_node_base, IDisposable
  {
    private IntPtr _ip;

    /// <summary>
    /// Copies the string into unmanaged UTF-16 memory and writes its address through the caller's
    /// pointer. That pointer is valid only until this node is disposed.
    /// </summary>
    public unsafe WideStringContextNode(char** _to_object, string _from_object)
    {
      _ip = Marshal.StringToHGlobalUni(_from_object);
      *_to_object = (char*)_ip.ToPointer();
    }

    private void Release()
    {
      // The zero check, together with resetting the handle, lets Release run more than once.
      if (_ip != IntPtr.Zero) Marshal.FreeHGlobal(_ip);
      _ip = IntPtr.Zero;
    }

    protected virtual void Dispose(bool disposing)
    {
      Release();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~WideStringContextNode()
    {
      Dispose(false);
    }
  }

    internal class marshal_context : IDisposable
    {
        public class u
        {
            public u()
            {
            }
        }

        public marshal_context()
        {
        }

        private void CleanUp()
        {
            foreach (object item in _clean_up_list)
            {
                // Items that do not implement IDisposable are skipped.
                IDisposable dispose_item = item as IDisposable;
                if (dispose_item != null)
                    dispose_item.Dispose();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // The list is walked only on explicit disposal; the nodes in it have finalizers of
            // their own.
            if (disposing)
            {
                CleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // non-garbage-collected objects that automatically clean up a
        // set of related native allocations in the destructor
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
    }
}
} // end of namespace msclr::interop
