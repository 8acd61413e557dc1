/*
 * Declares the native entry points of the ReaverDotNet library that the proxies call and bridges
 * native errors into managed exceptions. The static constructor hands two callbacks to the library
 * before any import in this class is used. Native code calls them to store an ApplicationException
 * or ArgumentNullException in a per-thread slot, which SWIGPendingException lets a caller check
 * and retrieve after the native call returns. Pointers go in as HandleRef so the managed wrapper
 * stays reachable for the length of each call.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

class ReaverDotNetPINVOKE {
  const string Lib = "ReaverDotNet";

  /// <summary>
  /// Strings reach these callbacks as UTF-16, matching the PtrToStringUni reads in SwigProxy.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
  delegate void ExceptionDelegate(string message);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
  delegate void ExceptionArgumentDelegate(string paramName, string message);

  /// <summary>
  /// Kept in static fields so the delegates stay reachable while native code may call them; a
  /// collected delegate would leave the library holding a dead function pointer.
  /// </summary>
  static ExceptionDelegate applicationDelegate = message => SWIGPendingException.Set(new ApplicationException(message));
  static ExceptionArgumentDelegate argumentNullDelegate = (paramName, message) => SWIGPendingException.Set(new ArgumentNullException(paramName, message));

  [DllImport(Lib)] static extern void SWIGRegisterExceptionCallbacks(ExceptionDelegate application, ExceptionArgumentDelegate argumentNull);

  /// <summary>
  /// Runs once, before the first use of any static member of this class, so the callbacks are
  /// registered before any other call through it.
  /// </summary>
  static ReaverDotNetPINVOKE() {
    SWIGRegisterExceptionCallbacks(applicationDelegate, argumentNullDelegate);
  }

  public class SWIGPendingException {
    /// <summary>
    /// Each thread gets its own slot, so an error raised on one thread is seen only by that thread;
    /// a second Set before Retrieve replaces the first.
    /// </summary>
    [ThreadStatic] private static Exception pending;
    public static bool Pending => pending != null;
    public static void Set(Exception e) => pending = e;
    /// <summary>
    /// Returns the stored exception and clears the slot, so an immediate second call returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pending;
      pending = null;
      return e;
    }
  }

  /// <summary>
  /// Two entry points, one without arguments and one taking a telemetry handle; both return a new
  /// native runner pointer.
  /// </summary>
  [DllImport(Lib)] public static extern IntPtr createReaver__SWIG_0();
  [DllImport(Lib)] public static extern IntPtr createReaver__SWIG_1(HandleRef telemetry);
  [DllImport(Lib)] public static extern void delete_IReaver(HandleRef self);

  /// <summary>
  /// Both return a result pointer; the first combines a vector of result objects, the second a
  /// vector of keys.
  /// </summary>
  [DllImport(Lib)] public static extern IntPtr overallResult__SWIG_0(HandleRef testResults);
  [DllImport(Lib)] public static extern IntPtr overallResult__SWIG_1(HandleRef testResultKeys);
  /// <summary>
  /// String getters like this return a native UTF-16 buffer that the proxy copies and then frees
  /// through DeleteArrayMemory.
  /// </summary>
  [DllImport(Lib)] public static extern IntPtr ITestResult_key(HandleRef self);
  [DllImport(Lib)] public static extern void delete_ITestResult(HandleRef self);
  [DllImport(Lib)] public static extern IntPtr new_ITestResult_Vector();
  [DllImport(Lib)] public static extern void ITestResult_Vector_Add(HandleRef self, HandleRef x);
  [DllImport(Lib)] public static extern void delete_ITestResult_Vector(HandleRef self);

  [DllImport(Lib)] public static extern IntPtr retrieveDevicesTestedFromScripts(HandleRef scripts);
  [DllImport(Lib)] public static extern IntPtr new_IScriptSpec(HandleRef devicesTested);
  [DllImport(Lib)] public static extern void delete_IScriptSpec(HandleRef self);
  [DllImport(Lib)] public static extern IntPtr new_IScriptSpec_Vector();
  [DllImport(Lib)] public static extern void IScriptSpec_Vector_Add(HandleRef self, HandleRef x);
  [DllImport(Lib)] public static extern void delete_IScriptSpec_Vector(HandleRef self);
  [DllImport(Lib)] public static extern IntPtr IDevice_name(HandleRef self);
  [DllImport(Lib)] public static extern void delete_IDevice(HandleRef self);
  [DllImport(Lib)] public static extern int IDevice_Vector_Count(HandleRef self);
  [DllImport(Lib)] public static extern IntPtr IDevice_Vector_getitem(HandleRef self, int index);
  [DllImport(Lib)] public static extern void delete_IDevice_Vector(HandleRef self);

  [DllImport(Lib)] public static extern IntPtr new_optionalVectorUint8();
  [DllImport(Lib)] public static extern IntPtr optionalVectorUint8_none();
  [DllImport(Lib)] public static extern IntPtr optionalVectorUint8_makeOptional(HandleRef v);
  /// <summary>
  /// Without MarshalAs the bool return uses the default 4-byte Win32 BOOL layout.
  /// </summary>
  [DllImport(Lib)] public static extern bool optionalVectorUint8_isPresent(HandleRef self);
  [DllImport(Lib)] public static extern IntPtr optionalVectorUint8_get(HandleRef self);
  [DllImport(Lib)] public static extern void delete_optionalVectorUint8(HandleRef self);

  /// <summary>
  /// CharSet.Unicode sends the version text as UTF-16; imports without it marshal strings as ANSI.
  /// </summary>
  [DllImport(Lib, CharSet = CharSet.Unicode)] public static extern IntPtr new_Version(string version);
  [DllImport(Lib)] public static extern IntPtr Version_toString(HandleRef self);
  [DllImport(Lib)] public static extern void delete_Version(HandleRef self);
  [DllImport(Lib)] public static extern IntPtr new_optionalVersion();
  [DllImport(Lib)] public static extern IntPtr optionalVersion_none();
  [DllImport(Lib)] public static extern IntPtr optionalVersion_makeOptional(HandleRef v);
  [DllImport(Lib)] public static extern bool optionalVersion_isPresent(HandleRef self);
  [DllImport(Lib)] public static extern IntPtr optionalVersion_get(HandleRef self);
  [DllImport(Lib)] public static extern void delete_optionalVersion(HandleRef self);

  [DllImport(Lib)] public static extern IntPtr new_ISnapshotFilter();
  /// <summary>
  /// Hands a native filter two delegates of types declared on ISnapshotFilter, through which native
  /// code can call back into managed code.
  /// </summary>
  [DllImport(Lib)] public static extern void ISnapshotFilter_director_connect(HandleRef self, ISnapshotFilter.SwigDelegateISnapshotFilter_0 delegate0, ISnapshotFilter.SwigDelegateISnapshotFilter_1 delegate1);
  [DllImport(Lib)] public static extern IntPtr ISnapshotFilter_path(HandleRef self);
  [DllImport(Lib)] public static extern IntPtr ISnapshotFilter_basename(HandleRef self);
  [DllImport(Lib)] public static extern void delete_ISnapshotFilter(HandleRef self);
}

}
