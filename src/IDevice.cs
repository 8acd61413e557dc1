/*
 * Wraps native script specs, spec vectors and devices as managed proxies: a caller fills an
 * IScriptSpec_Vector with specs built from string vectors, the native side returns an
 * IDevice_Vector, and each indexed read yields a device proxy whose name comes back as a managed
 * string.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

public class IScriptSpec : SwigProxy {
  internal IScriptSpec(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn, ReaverDotNetPINVOKE.delete_IScriptSpec) {
  }

  /// <summary>
  /// The spec is built from the string vector's native pointer; a null vector passes a zero handle.
  /// </summary>
  public IScriptSpec(Common.String_Vector devicesTested) : this(ReaverDotNetPINVOKE.new_IScriptSpec(Common.String_Vector.getCPtr(devicesTested)), true) {
  }
}

public class IScriptSpec_Vector : SwigProxy {
  internal IScriptSpec_Vector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn, ReaverDotNetPINVOKE.delete_IScriptSpec_Vector) {
  }

  public IScriptSpec_Vector() : this(ReaverDotNetPINVOKE.new_IScriptSpec_Vector(), true) {
  }

  public void Add(IScriptSpec x) => ReaverDotNetPINVOKE.IScriptSpec_Vector_Add(swigCPtr, IScriptSpec.getCPtr(x));
}

public interface IDevice {
  string name();
}

public class IDeviceSwigImpl : SwigProxy, IDevice {
  internal IDeviceSwigImpl(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn, ReaverDotNetPINVOKE.delete_IDevice) {
  }

  /// <summary>
  /// swigTakeString copies the native UTF-16 text and then frees the native buffer, so each call
  /// returns a fresh string.
  /// </summary>
  public string name() => swigTakeString(ReaverDotNetPINVOKE.IDevice_name(swigCPtr));
}

public class IDevice_Vector : SwigProxy {
  internal IDevice_Vector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn, ReaverDotNetPINVOKE.delete_IDevice_Vector) {
  }

  public int Count => ReaverDotNetPINVOKE.IDevice_Vector_Count(swigCPtr);

  /// <summary>
  /// Each read makes a new proxy marked as owner, which deletes its native device through
  /// delete_IDevice on Dispose or finalization; the index reaches the native side without a managed
  /// range check.
  /// </summary>
  public IDevice this[int index] => new IDeviceSwigImpl(ReaverDotNetPINVOKE.IDevice_Vector_getitem(swigCPtr, index), true);
}

}
