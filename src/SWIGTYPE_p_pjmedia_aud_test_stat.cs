/*
 * Wraps a raw native pointer as a HandleRef with no other members, and getCPtr maps a null wrapper
 * to a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_pjmedia_aud_test_stat {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_pjmedia_aud_test_stat(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_pjmedia_aud_test_stat() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_pjmedia_aud_test_stat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
