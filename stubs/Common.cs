// Stand-in for the Common module's binding: what reaver's binding calls, over the native stand-in.
using System;
using System.Runtime.InteropServices;

namespace Common {

public class CommonDotNet {
  [DllImport("ReaverDotNet", EntryPoint = "CommonDotNet_DeleteArrayMemory")] public static extern void DeleteArrayMemory(HandleRef ptr);
  [DllImport("ReaverDotNet", CharSet = CharSet.Unicode)] static extern IntPtr CommonDotNet_SWIGStringMarshal(string str);

  public class SWIGStringMarshal {
    public readonly HandleRef swigCPtr;
    public SWIGStringMarshal(string str) { swigCPtr = new HandleRef(this, CommonDotNet_SWIGStringMarshal(str)); }
  }
}

public class String_Vector {
  [DllImport("ReaverDotNet")] static extern IntPtr new_String_Vector();
  [DllImport("ReaverDotNet", CharSet = CharSet.Unicode)] static extern void String_Vector_Add(HandleRef v, string x);
  private HandleRef swigCPtr;
  public String_Vector() { swigCPtr = new HandleRef(this, new_String_Vector()); }
  public static HandleRef getCPtr(String_Vector obj) => obj == null ? default : obj.swigCPtr;
  public void Add(string x) => String_Vector_Add(swigCPtr, x);
}

public class VectorUint8 {
  [DllImport("ReaverDotNet")] static extern IntPtr new_VectorUint8();
  [DllImport("ReaverDotNet")] static extern void VectorUint8_Add(HandleRef v, byte x);
  [DllImport("ReaverDotNet")] static extern int VectorUint8_Count(HandleRef v);
  [DllImport("ReaverDotNet")] static extern byte VectorUint8_getitem(HandleRef v, int index);
  private HandleRef swigCPtr;
  public VectorUint8() : this(new_VectorUint8(), true) { }
  /// <summary>
  /// cMemoryOwn is ignored and there is no Dispose or finalizer, so this stub never frees the
  /// native vector, unlike a SWIG proxy, which deletes one it owns.
  /// </summary>
  public VectorUint8(IntPtr cPtr, bool cMemoryOwn) { swigCPtr = new HandleRef(this, cPtr); }
  public static HandleRef getCPtr(VectorUint8 obj) => obj == null ? default : obj.swigCPtr;
  public void Add(byte x) => VectorUint8_Add(swigCPtr, x);
  public int Count => VectorUint8_Count(swigCPtr);
  public byte this[int index] => VectorUint8_getitem(swigCPtr, index);
}

}
