/*
 * Managed wrapper around a native object that may or may not hold a Common.VectorUint8. Instances
 * come from makeOptional, none() or the default constructor, and each takes ownership. Dispose and
 * the finalizer share Dispose(bool), which frees the native object at most once and only when this
 * wrapper owns it.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

public class optionalVectorUint8 : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper from being collected while a native call that uses the handle is
  /// running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal optionalVectorUint8(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(optionalVectorUint8 obj) {
    // A null wrapper maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~optionalVectorUint8() {
    // The finalizer passes false, while Dispose() passes true, but both take the same path.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls on the same instance run one at a time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a repeated Dispose cannot free the
          // object twice.
          swigCMemOwn = false;
          ReaverDotNetPINVOKE.delete_optionalVectorUint8(swigCPtr);
        }
        // The handle is zeroed even for non-owned wrappers, so any later Dispose skips all of
        // this.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual global::Common.VectorUint8 get() {
    global::Common.VectorUint8 ret = new global::Common.VectorUint8(ReaverDotNetPINVOKE.optionalVectorUint8_get(swigCPtr), true);
    return ret;
  }

  public virtual bool isPresent() {
    bool ret = ReaverDotNetPINVOKE.optionalVectorUint8_isPresent(swigCPtr);
    return ret;
  }

  public static optionalVectorUint8 makeOptional(global::Common.VectorUint8 v) {
    optionalVectorUint8 ret = new optionalVectorUint8(ReaverDotNetPINVOKE.optionalVectorUint8_makeOptional(global::Common.VectorUint8.getCPtr(v)), true);
    // Native errors raised while building the optional come back as a pending exception and are
    // thrown here.
    if (ReaverDotNetPINVOKE.SWIGPendingException.Pending) throw ReaverDotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static optionalVectorUint8 none() {
    optionalVectorUint8 ret = new optionalVectorUint8(ReaverDotNetPINVOKE.optionalVectorUint8_none(), true);
    return ret;
  }

  public optionalVectorUint8() : this(ReaverDotNetPINVOKE.new_optionalVectorUint8(), true) {
  }

}

}
