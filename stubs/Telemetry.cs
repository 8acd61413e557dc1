// Stand-in for the Telemetry module's binding: its interface, and one telemetry with a native handle.
using System;
using System.Runtime.InteropServices;

namespace Telemetry {

public interface ITelemetry {
  HandleRef GetInterfaceCPtr();
}

public class ITelemetrySwigImpl : ITelemetry {
  [DllImport("ReaverDotNet")] static extern IntPtr new_Telemetry();
  private readonly HandleRef swigCPtr;
  public ITelemetrySwigImpl() { swigCPtr = new HandleRef(this, new_Telemetry()); }
  public HandleRef GetInterfaceCPtr() => swigCPtr;
}

}
