/*
 * Exposes a native SIP user agent object to managed code, where each method forwards the stored
 * handle and its arguments to SipUserAgentAdaptorPINVOKE. For some calls it also rethrows an
 * exception left pending by the native side. The public constructor creates and owns the native
 * object, then registers delegates so native code can call back into OnSipRegState,
 * OnSipIncomingCall and OnSipCallState when a subclass overrides them. Static methods such as
 * InitializePjSip need no instance. Dispose, or the finalizer if Dispose was not called, deletes
 * an owned native object once under a lock and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

public class SipUserAgentBase : IDisposable {
  /// <summary>
  /// Native object address; HandleRef keeps this wrapper reachable until each native call that
  /// receives it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on dispose; the internal constructor lets
  /// borrowed pointers be wrapped with false.
  /// </summary>
  protected bool swigCMemOwn;

  internal SipUserAgentBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle, so native calls receive a null pointer instead of this method
  /// throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SipUserAgentBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was not called, since Dispose suppresses finalization, and shares the
  /// same cleanup path.
  /// </summary>
  ~SipUserAgentBase() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises concurrent calls. The flag is cleared before delete and the handle is
  /// zeroed after it, so a second call, from user code or the finalizer, finds a zero handle and
  /// does nothing. A non-owning wrapper just drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SipUserAgentAdaptorPINVOKE.delete_SipUserAgentBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static int InitializePjSip(string userAgentName, int pjLogLevel, bool logSipMessages, bool isHeadlessClient, SipLoggerBase sipLogger) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_InitializePjSip(userAgentName, pjLogLevel, logSipMessages, isHeadlessClient, SipLoggerBase.getCPtr(sipLogger));
    // Native code records an exception rather than throwing across the boundary; it is rethrown
    // here after the call, so ret is discarded whenever this throws.
    if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int UnInitializePjSip() {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_UnInitializePjSip();
    return ret;
  }

  public static int GetMaxAccounts() {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_GetMaxAccounts();
    return ret;
  }

  public static int GetMaxCalls() {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_GetMaxCalls();
    return ret;
  }

  /// <summary>
  /// Creates the native object owned by this wrapper; the chained constructor stores the handle
  /// before SwigDirectorConnect passes it to native code. GetType() already yields the derived type
  /// here, so a subclass's overrides are detected during construction.
  /// </summary>
  public SipUserAgentBase() : this(SipUserAgentAdaptorPINVOKE.new_SipUserAgentBase(), true) {
    SwigDirectorConnect();
  }

  public int CreateAccount(string host, string sipRealm, int sipPort, string sipUserId, string sipPassword) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_CreateAccount(swigCPtr, host, sipRealm, sipPort, sipUserId, sipPassword);
    if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetAccountRegistration(bool registerAccount) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_SetAccountRegistration(swigCPtr, registerAccount);
    return ret;
  }

  public int DestroyAccount() {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_DestroyAccount(swigCPtr);
    return ret;
  }

  public int GetAccountId() {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_GetAccountId(swigCPtr);
    return ret;
  }

  public bool HasTransportAndAccount() {
    bool ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_HasTransportAndAccount(swigCPtr);
    return ret;
  }

  public int PlaceCall(string phoneNumber) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_PlaceCall(swigCPtr, phoneNumber);
    if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int AnswerCall(int callId) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_AnswerCall(swigCPtr, callId);
    return ret;
  }

  public int DialDtmf(int callId, string digits) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_DialDtmf(swigCPtr, callId, digits);
    if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int SetMute(int callId, bool mute) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_SetMute(swigCPtr, callId, mute);
    return ret;
  }

  public int HangupCall(int callId, int reason) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_HangupCall(swigCPtr, callId, reason);
    return ret;
  }

  public int Play2ndCallNotification(int call_id) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_Play2ndCallNotification(swigCPtr, call_id);
    return ret;
  }

  /// <summary>
  /// A null call id becomes a zero handle; the result wrapper is constructed with ownership true
  /// over the native statistics object it receives.
  /// </summary>
  public SipRtpStatistics GetRtpStatistics(SWIGTYPE_p_pjsua_call_id call_id) {
    SipRtpStatistics ret = new SipRtpStatistics(SipUserAgentAdaptorPINVOKE.SipUserAgentBase_GetRtpStatistics(swigCPtr, SWIGTYPE_p_pjsua_call_id.getCPtr(call_id)), true);
    if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetRtpStatistics, the returned vector wrapper is constructed as owner of the native
  /// result.
  /// </summary>
  public SipAudioDeviceVector GetAudioDevices(bool refresh) {
    SipAudioDeviceVector ret = new SipAudioDeviceVector(SipUserAgentAdaptorPINVOKE.SipUserAgentBase_GetAudioDevices(swigCPtr, refresh), true);
    return ret;
  }

  public int GetAudioCaptureDeviceId() {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_GetAudioCaptureDeviceId(swigCPtr);
    return ret;
  }

  public int GetAudioPlaybackDeviceId() {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_GetAudioPlaybackDeviceId(swigCPtr);
    return ret;
  }

  public int SetAudioDevices(int recDevice, int playDevice) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_SetAudioDevices(swigCPtr, recDevice, playDevice);
    return ret;
  }

  public SipAudioTestResult RunAudioDeviceTest(int recDevice, int playDevice) {
    SipAudioTestResult ret = new SipAudioTestResult(SipUserAgentAdaptorPINVOKE.SipUserAgentBase_RunAudioDeviceTest(swigCPtr, recDevice, playDevice), true);
    return ret;
  }

  public int ConfigureLogging(int pjLogLevel, bool logSipMessages, bool recordAudio) {
    int ret = SipUserAgentAdaptorPINVOKE.SipUserAgentBase_ConfigureLogging(swigCPtr, pjLogLevel, logSipMessages, recordAudio);
    return ret;
  }

  public virtual void OnSipRegState(SipRegistrationState regState) {
    // When a subclass overrides this and calls base, the explicit entry point runs the native base
    // implementation directly instead of dispatching back through the director into the override;
    // without an override the ordinary entry point is used.
    if (SwigDerivedClassHasMethod("OnSipRegState", swigMethodTypes0)) SipUserAgentAdaptorPINVOKE.SipUserAgentBase_OnSipRegStateSwigExplicitSipUserAgentBase(swigCPtr, SipRegistrationState.getCPtr(regState)); else SipUserAgentAdaptorPINVOKE.SipUserAgentBase_OnSipRegState(swigCPtr, SipRegistrationState.getCPtr(regState));
    if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void OnSipIncomingCall(SipIncomingCallInfo sipIncomingCallInfo) {
    if (SwigDerivedClassHasMethod("OnSipIncomingCall", swigMethodTypes1)) SipUserAgentAdaptorPINVOKE.SipUserAgentBase_OnSipIncomingCallSwigExplicitSipUserAgentBase(swigCPtr, SipIncomingCallInfo.getCPtr(sipIncomingCallInfo)); else SipUserAgentAdaptorPINVOKE.SipUserAgentBase_OnSipIncomingCall(swigCPtr, SipIncomingCallInfo.getCPtr(sipIncomingCallInfo));
    if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void OnSipCallState(SipCallInfo sipCallInfo) {
    if (SwigDerivedClassHasMethod("OnSipCallState", swigMethodTypes2)) SipUserAgentAdaptorPINVOKE.SipUserAgentBase_OnSipCallStateSwigExplicitSipUserAgentBase(swigCPtr, SipCallInfo.getCPtr(sipCallInfo)); else SipUserAgentAdaptorPINVOKE.SipUserAgentBase_OnSipCallState(swigCPtr, SipCallInfo.getCPtr(sipCallInfo));
    if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a delegate only for each callback a subclass overrides; the rest stay null when passed
  /// to director_connect. Holding them in fields keeps them alive with this wrapper, since the
  /// garbage collector does not see references held by native code.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnSipRegState", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSipUserAgentBase_0(SwigDirectorMethodOnSipRegState);
    if (SwigDerivedClassHasMethod("OnSipIncomingCall", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSipUserAgentBase_1(SwigDirectorMethodOnSipIncomingCall);
    if (SwigDerivedClassHasMethod("OnSipCallState", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSipUserAgentBase_2(SwigDirectorMethodOnSipCallState);
    SipUserAgentAdaptorPINVOKE.SipUserAgentBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Finds the instance method with exactly these parameter types and checks where it is declared.
  /// Example: for MyAgent : SipUserAgentBase overriding OnSipCallState, DeclaringType is MyAgent, a
  /// subclass, so true; on a plain SipUserAgentBase it is SipUserAgentBase itself, and IsSubclassOf
  /// gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SipUserAgentBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Invoked from native code through swigDelegate0; the pointer is wrapped with ownership false,
  /// so this wrapper is not the one that deletes it.
  /// </summary>
  private void SwigDirectorMethodOnSipRegState(IntPtr regState) {
    OnSipRegState(new SipRegistrationState(regState, false));
  }

  private void SwigDirectorMethodOnSipIncomingCall(IntPtr sipIncomingCallInfo) {
    OnSipIncomingCall(new SipIncomingCallInfo(sipIncomingCallInfo, false));
  }

  private void SwigDirectorMethodOnSipCallState(IntPtr sipCallInfo) {
    OnSipCallState(new SipCallInfo(sipCallInfo, false));
  }

  /// <summary>
  /// Parameter type lists for the reflection lookup; each array's number matches the delegate type
  /// and field with the same number.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SipRegistrationState) };
  public delegate void SwigDelegateSipUserAgentBase_0(IntPtr regState);
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SipIncomingCallInfo) };
  public delegate void SwigDelegateSipUserAgentBase_1(IntPtr sipIncomingCallInfo);
  private static Type[] swigMethodTypes2 = new Type[] { typeof(SipCallInfo) };
  public delegate void SwigDelegateSipUserAgentBase_2(IntPtr sipCallInfo);
  private SwigDelegateSipUserAgentBase_0 swigDelegate0;
  private SwigDelegateSipUserAgentBase_1 swigDelegate1;
  private SwigDelegateSipUserAgentBase_2 swigDelegate2;
}
