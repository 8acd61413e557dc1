/*
 * Wraps a native snapshot filter in a managed class that C# code can also subclass, so that native
 * code calls back into C#. The public constructor creates the native object. It then uses
 * reflection to hook up delegates, but only for the path and basename methods that a subclass
 * overrides. Dispose deletes the native object only when this wrapper owns it. Strings cross the
 * boundary as native wide-character buffers, which are copied and then released.
 */
using System;
using System.Runtime.InteropServices;

namespace reaver {

public class ISnapshotFilter : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag, cleared before deletion so that the native delete runs at most once.
  /// </summary>
  private bool swigCMemOwnBase;
  private SwigDelegateISnapshotFilter_0 swigDelegate0;
  private SwigDelegateISnapshotFilter_1 swigDelegate1;

  internal ISnapshotFilter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISnapshotFilter obj) {
    // A null wrapper maps to a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISnapshotFilter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps concurrent Dispose and finalizer calls from both acting on the same handle
    // and ownership state.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          ReaverDotNetPINVOKE.delete_ISnapshotFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual string path() {
    IntPtr ptr = ReaverDotNetPINVOKE.ISnapshotFilter_path(swigCPtr);
    string ret = Marshal.PtrToStringUni(ptr);
    // An exception that native code recorded during the call is rethrown here as a managed
    // exception.
    if (ReaverDotNetPINVOKE.SWIGPendingException.Pending) throw ReaverDotNetPINVOKE.SWIGPendingException.Retrieve();
    // The native buffer is released after PtrToStringUni has copied it into a managed string.
    Common.CommonDotNet.DeleteArrayMemory(new HandleRef(null, ptr));
    return ret;
  }

  public virtual string basename() {
    IntPtr ptr = ReaverDotNetPINVOKE.ISnapshotFilter_basename(swigCPtr);
    string ret = Marshal.PtrToStringUni(ptr);
    if (ReaverDotNetPINVOKE.SWIGPendingException.Pending) throw ReaverDotNetPINVOKE.SWIGPendingException.Retrieve();
    Common.CommonDotNet.DeleteArrayMemory(new HandleRef(null, ptr));
    return ret;
  }

  public ISnapshotFilter() : this(ReaverDotNetPINVOKE.new_ISnapshotFilter(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A delegate is created only when a subclass overrides the method; otherwise null is passed to
    // director_connect.
    if (SwigDerivedClassHasMethod("path", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateISnapshotFilter_0(SwigDirectorMethodpath);
    if (SwigDerivedClassHasMethod("basename", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateISnapshotFilter_1(SwigDirectorMethodbasename);
    ReaverDotNetPINVOKE.ISnapshotFilter_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, 
      System.Reflection.BindingFlags.Public | 
      System.Reflection.BindingFlags.NonPublic | 
      System.Reflection.BindingFlags.Instance,
      null, methodTypes, null);
    // The empty type arrays select the parameterless overload; when it is not overridden,
    // DeclaringType is ISnapshotFilter itself, so the result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ISnapshotFilter));
    return hasDerivedMethod;
  }

  private IntPtr SwigDirectorMethodpath() {
    // The managed result is copied into native memory by SWIGStringMarshal, and its raw handle is
    // returned to the native caller.
    return new Common.CommonDotNet.SWIGStringMarshal(path()).swigCPtr.Handle;
  }

  private IntPtr SwigDirectorMethodbasename() {
    return new Common.CommonDotNet.SWIGStringMarshal(basename()).swigCPtr.Handle;
  }

  public delegate IntPtr SwigDelegateISnapshotFilter_0();
  public delegate IntPtr SwigDelegateISnapshotFilter_1();

  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
}

}
