/*
 * Holds a native pointer in a HandleRef; getCPtr hands it to native calls and turns a null wrapper
 * into a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_pjmedia_aud_dev_info {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_pjmedia_aud_dev_info(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_pjmedia_aud_dev_info() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_pjmedia_aud_dev_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
