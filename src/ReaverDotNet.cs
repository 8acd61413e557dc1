/*
 * Static entry points that call native code through ReaverDotNetPINVOKE and wrap each returned
 * native pointer in a managed object, passing true as that object's second constructor argument.
 * The createReaver and overallResult overloads return null when the native call yields a zero
 * pointer. The overallResult overloads and retrieveDevicesTestedFromScripts also check for an
 * exception left pending by the native call and throw it.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

public class ReaverDotNet {
  public static IReaver createReaver() {
    IntPtr cPtr = ReaverDotNetPINVOKE.createReaver__SWIG_0();
    IReaver ret = (cPtr == IntPtr.Zero) ? null : new IReaverSwigImpl(cPtr, true);
    return ret;
  }

  public static IReaver createReaver(global::Telemetry.ITelemetry telemetry) {
    // A null telemetry is passed as a zero handle instead of being dereferenced.
    IntPtr cPtr = ReaverDotNetPINVOKE.createReaver__SWIG_1(telemetry == null ? new HandleRef(null, IntPtr.Zero) : telemetry.GetInterfaceCPtr());
    IReaver ret = (cPtr == IntPtr.Zero) ? null : new IReaverSwigImpl(cPtr, true);
    return ret;
  }

  public static ITestResult overallResult(ITestResult_Vector testResults) {
    IntPtr cPtr = ReaverDotNetPINVOKE.overallResult__SWIG_0(ITestResult_Vector.getCPtr(testResults));
    ITestResult ret = (cPtr == IntPtr.Zero) ? null : new ITestResultSwigImpl(cPtr, true);
    // If the native call left an exception pending, it is retrieved and thrown here instead of
    // returning the result.
    if (ReaverDotNetPINVOKE.SWIGPendingException.Pending) throw ReaverDotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ITestResult overallResult(global::Common.String_Vector testResultKeys) {
    IntPtr cPtr = ReaverDotNetPINVOKE.overallResult__SWIG_1(global::Common.String_Vector.getCPtr(testResultKeys));
    ITestResult ret = (cPtr == IntPtr.Zero) ? null : new ITestResultSwigImpl(cPtr, true);
    if (ReaverDotNetPINVOKE.SWIGPendingException.Pending) throw ReaverDotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IDevice_Vector retrieveDevicesTestedFromScripts(IScriptSpec_Vector scripts) {
    // Unlike the other methods, there is no zero-pointer check, so a vector wrapper is always
    // constructed.
    IDevice_Vector ret = new IDevice_Vector(ReaverDotNetPINVOKE.retrieveDevicesTestedFromScripts(IScriptSpec_Vector.getCPtr(scripts)), true);
    if (ReaverDotNetPINVOKE.SWIGPendingException.Pending) throw ReaverDotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
