/*
 * Carries a native pointer that callers only pass back to native code; getCPtr yields that
 * HandleRef, or a zero handle when given null.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_pjmedia_aud_test_results {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_pjmedia_aud_test_results(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_pjmedia_aud_test_results() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_pjmedia_aud_test_results obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
