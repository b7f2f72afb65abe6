/*
 * Holds a native pointer in a HandleRef that is never freed here; getCPtr returns it, or a zero
 * handle for a null argument.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_pjsua_reg_info {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_pjsua_reg_info(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_pjsua_reg_info() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_pjsua_reg_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
