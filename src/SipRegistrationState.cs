/*
 * Reads the registration outcome that the native side passes to OnSipRegState. Each getter makes a
 * P/Invoke call on a borrowed pointer that this wrapper never frees. Values must be copied inside
 * the callback.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Registration outcome handed to OnSipRegState; it holds no ownership and must not be kept past
/// the callback.
/// </summary>
public class SipRegistrationState {
  private HandleRef swigCPtr;

  internal SipRegistrationState(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SipRegistrationState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public int AccountId {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipRegistrationState_AccountId_get(swigCPtr);
      return ret;
    }
  }

  public bool IsRegistered {
    get {
      bool ret = SipUserAgentAdaptorPINVOKE.SipRegistrationState_IsRegistered_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// This stays 0 in the account tests even when the registrar refuses with 401.
  /// </summary>
  public int ErrorCode {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipRegistrationState_ErrorCode_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// In the account tests a registration with a password gets 200 OK, and one with an empty
  /// password gets 401 Unauthorized with IsRegistered false.
  /// </summary>
  public int SipStatusCode {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipRegistrationState_SipStatusCode_get(swigCPtr);
      return ret;
    }
  }

  public string SipStatusText {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipRegistrationState_SipStatusText_get(swigCPtr);
      return ret;
    }
  }
}
