/*
 * Wraps native test results and result vectors; ITestResult hands out its native pointer, so a
 * vector can add any implementation of the interface, not only this proxy.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

public interface ITestResult {
  HandleRef GetInterfaceCPtr();
  string key();
}

public class ITestResultSwigImpl : SwigProxy, ITestResult {
  internal ITestResultSwigImpl(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn, ReaverDotNetPINVOKE.delete_ITestResult) {
  }

  public HandleRef GetInterfaceCPtr() => swigCPtr;

  public string key() => swigTakeString(ReaverDotNetPINVOKE.ITestResult_key(swigCPtr));
}

public class ITestResult_Vector : SwigProxy {
  internal ITestResult_Vector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn, ReaverDotNetPINVOKE.delete_ITestResult_Vector) {
  }

  public ITestResult_Vector() : this(ReaverDotNetPINVOKE.new_ITestResult_Vector(), true) {
  }

  /// <summary>
  /// A null x throws NullReferenceException here before any native call, whereas the Add methods
  /// that use getCPtr pass a zero handle.
  /// </summary>
  public void Add(ITestResult x) => ReaverDotNetPINVOKE.ITestResult_Vector_Add(swigCPtr, x.GetInterfaceCPtr());
}

}
