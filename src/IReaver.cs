/*
 * Exposes the native runner as a disposable IReaver whose proxy frees it through delete_IReaver.
 */
namespace reaver {
using System;
using System.Runtime.InteropServices;

public interface IReaver : IDisposable {
}

public class IReaverSwigImpl : SwigProxy, IReaver {
  internal IReaverSwigImpl(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn, ReaverDotNetPINVOKE.delete_IReaver) {
  }
}

}
