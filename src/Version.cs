/*
 * Wraps a native version built from text; toString copies the native text form and frees its
 * buffer.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

public class Version : SwigProxy {
  internal Version(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn, ReaverDotNetPINVOKE.delete_Version) {
  }

  public Version(string version) : this(ReaverDotNetPINVOKE.new_Version(version), true) {
  }

  public string toString() => swigTakeString(ReaverDotNetPINVOKE.Version_toString(swigCPtr));
}

}
