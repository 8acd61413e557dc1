/*
 * Managed wrapper around a native object that may or may not hold a Version. It follows the same
 * ownership pattern as optionalVectorUint8: owned native objects are deleted once, then the handle
 * is zeroed. An explicit Dispose suppresses the finalizer.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

public class optionalVersion : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set to false once the native object has been deleted.
  /// </summary>
  protected bool swigCMemOwn;

  internal optionalVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(optionalVersion obj) {
    // Passing null yields a zero handle to the native side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~optionalVersion() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance keeps two disposals from racing on the ownership flag.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The delete runs only for owned objects, and the flag was already cleared above.
          ReaverDotNetPINVOKE.delete_optionalVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual Version get() {
    // The returned Version is constructed with its ownership flag set to true, independent of this
    // wrapper.
    Version ret = new Version(ReaverDotNetPINVOKE.optionalVersion_get(swigCPtr), true);
    return ret;
  }

  public virtual bool isPresent() {
    bool ret = ReaverDotNetPINVOKE.optionalVersion_isPresent(swigCPtr);
    return ret;
  }

  public static optionalVersion makeOptional(Version v) {
    optionalVersion ret = new optionalVersion(ReaverDotNetPINVOKE.optionalVersion_makeOptional(Version.getCPtr(v)), true);
    // The check follows the native call, so a native error surfaces as a managed exception here.
    if (ReaverDotNetPINVOKE.SWIGPendingException.Pending) throw ReaverDotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static optionalVersion none() {
    optionalVersion ret = new optionalVersion(ReaverDotNetPINVOKE.optionalVersion_none(), true);
    return ret;
  }

  /// <summary>
  /// The default constructor asks native code for a new instance and owns it.
  /// </summary>
  public optionalVersion() : this(ReaverDotNetPINVOKE.new_optionalVersion(), true) {
  }

}

}
