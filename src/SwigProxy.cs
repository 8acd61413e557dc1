/*
 * Holds the native pointer and ownership flag shared by every proxy and releases an owned native
 * object at most once, whether through Dispose or the finalizer.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the proxies: an owned native object is deleted through the type's delete call.
/// </summary>
public abstract class SwigProxy : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private readonly Action<HandleRef> swigDelete;

  internal SwigProxy(IntPtr cPtr, bool cMemoryOwn, Action<HandleRef> delete) {
    swigCMemOwn = cMemoryOwn;
    // Naming this proxy as wrapper keeps it alive during native calls that take swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
    swigDelete = delete;
  }

  internal static HandleRef getCPtr(SwigProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static string swigTakeString(IntPtr ptr) {
    string ret = Marshal.PtrToStringUni(ptr);
    Common.CommonDotNet.DeleteArrayMemory(new HandleRef(null, ptr));
    return ret;
  }

  ~SwigProxy() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Clearing the flag and pointer under the lock makes a repeat Dispose, or a later finalizer
    // run, do nothing; a non-owning proxy only forgets its pointer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          swigDelete(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}

}
