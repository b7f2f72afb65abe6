/*
 * Keeps a native pointer as a HandleRef for passing to native calls; getCPtr returns a zero handle
 * for a null wrapper.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_pjsua_acc_id {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_pjsua_acc_id(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_pjsua_acc_id() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_pjsua_acc_id obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
