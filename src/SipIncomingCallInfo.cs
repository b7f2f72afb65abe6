/*
 * Reads a ringing incoming call that the native side passes to OnSipIncomingCall. Each getter
 * makes a P/Invoke call on a borrowed pointer that this wrapper never frees. The CallId it gives
 * is the id to pass to AnswerCall or HangupCall while the call rings.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A ringing incoming call handed to OnSipIncomingCall; it holds no ownership and must not be kept
/// past the callback.
/// </summary>
public class SipIncomingCallInfo {
  private HandleRef swigCPtr;

  internal SipIncomingCallInfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SipIncomingCallInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public int AccountId {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipIncomingCallInfo_AccountId_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Call ids are shared by all agents in the process: in the call tests the caller's leg is 0 and
  /// the callee's leg is 1.
  /// </summary>
  public int CallId {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipIncomingCallInfo_CallId_get(swigCPtr);
      return ret;
    }
  }

  public bool IsAutoAnswer {
    get {
      bool ret = SipUserAgentAdaptorPINVOKE.SipIncomingCallInfo_IsAutoAnswer_get(swigCPtr);
      return ret;
    }
  }

  public string SipCallId {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipIncomingCallInfo_SipCallId_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// This is empty in the call tests.
  /// </summary>
  public string UciCallId {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipIncomingCallInfo_UciCallId_get(swigCPtr);
      return ret;
    }
  }

  public string AssertedIdentity {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipIncomingCallInfo_AssertedIdentity_get(swigCPtr);
      return ret;
    }
  }

  public string AlertInfoHeader {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipIncomingCallInfo_AlertInfoHeader_get(swigCPtr);
      return ret;
    }
  }
}
