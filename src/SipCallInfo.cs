/*
 * Reads the state of one call leg that the native side passes to OnSipCallState. Each getter makes
 * a P/Invoke call on the borrowed pointer. The wrapper does not own that pointer and has no
 * Dispose, so callers copy any values they need before the callback returns.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A call leg's new state handed to OnSipCallState; it holds no ownership and must not be kept past
/// the callback.
/// </summary>
public class SipCallInfo {
  private HandleRef swigCPtr;

  internal SipCallInfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native code receives a null pointer instead of the call failing
  /// in .NET.
  /// </summary>
  internal static HandleRef getCPtr(SipCallInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public int AccountId {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_AccountId_get(swigCPtr);
      return ret;
    }
  }

  public int CallId {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_CallId_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// In the call tests a caller's states run 1, then 3 with 180 Ringing, then 5 with 200 OK, and
  /// finally 6 when the call ends.
  /// </summary>
  public int CallInviteState {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_CallInviteState_get(swigCPtr);
      return ret;
    }
  }

  public int SipStatusCode {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_SipStatusCode_get(swigCPtr);
      return ret;
    }
  }

  public string SipStatusText {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_SipStatusText_get(swigCPtr);
      return ret;
    }
  }

  public string SipCallId {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_SipCallId_get(swigCPtr);
      return ret;
    }
  }

  public string AssertedIdentity {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_AssertedIdentity_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// This is 0 while the call is in progress. In the call tests it is 16 with "Normal Clearing"
  /// after a normal hangup and 21 with "Call Rejected" when the callee declines.
  /// </summary>
  public int AsteriskHangupCause {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_AsteriskHangupCause_get(swigCPtr);
      return ret;
    }
  }

  public string AsteriskHangupCauseText {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipCallInfo_AsteriskHangupCauseText_get(swigCPtr);
      return ret;
    }
  }
}
