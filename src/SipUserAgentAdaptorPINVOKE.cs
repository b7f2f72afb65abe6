/*
 * Declares the managed entry points into the native library pjproject_net, plus the helpers that
 * carry errors and strings back out of it. Each extern method binds one native symbol, named by
 * its EntryPoint, to a C# signature: objects cross as HandleRef or IntPtr, text as string, flags
 * as bool and numbers as int or uint. Before the first use of any static member here, the static
 * constructor creates the exception and string helpers, and their own static constructors register
 * managed delegates with the native library. The exception delegates store a per-thread pending
 * exception in SWIGPendingException, which Pending reports and Retrieve takes back out.
 */
using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Every binding and helper is static, so instances carry no state. The class has an explicit
/// static constructor, so the runtime runs that constructor before the first access to any static
/// member, including the first extern call. As a result, the callbacks are registered before any
/// native function here is entered.
/// </summary>
internal class SipUserAgentAdaptorPINVOKE {
  /// <summary>
  /// Assigning this field in the static constructor creates a SWIGExceptionHelper, and that first
  /// runs the helper's static constructor, which registers the exception callbacks with the native
  /// library.
  /// </summary>
  protected static SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper swigExceptionHelper;

  /// <summary>
  /// Assigning this field in the static constructor creates a SWIGStringHelper, and that runs its
  /// static constructor, which registers the string callback with the native library.
  /// </summary>
  protected static SipUserAgentAdaptorPINVOKE.SWIGStringHelper swigStringHelper;

  /// <summary>
  /// In the SipAudioDeviceVector bindings, the first parameter of each is a HandleRef. A HandleRef
  /// keeps its wrapper object reachable until the native call returns, so the garbage collector
  /// cannot collect that wrapper while the call is still running.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_Clear")]
  public static extern void SipAudioDeviceVector_Clear(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_Add")]
  public static extern void SipAudioDeviceVector_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Counts come back as uint, while the index and count parameters of the other vector bindings
  /// are int, so callers convert between the two. A count above int.MaxValue would not fit back
  /// into an index argument.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_size")]
  public static extern uint SipAudioDeviceVector_size(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_capacity")]
  public static extern uint SipAudioDeviceVector_capacity(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_reserve")]
  public static extern void SipAudioDeviceVector_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Three native constructors share one base name and are told apart by the __SWIG_n suffix in
  /// both the C# name and the EntryPoint: one takes no arguments, one a HandleRef and one an int.
  /// Each returns a raw IntPtr that the runtime does not track, so it has to be wrapped in a
  /// HandleRef before it can go to the other bindings.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioDeviceVector__SWIG_0")]
  public static extern IntPtr new_SipAudioDeviceVector__SWIG_0();

  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioDeviceVector__SWIG_1")]
  public static extern IntPtr new_SipAudioDeviceVector__SWIG_1(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioDeviceVector__SWIG_2")]
  public static extern IntPtr new_SipAudioDeviceVector__SWIG_2(int jarg1);

  /// <summary>
  /// getitemcopy and getitem have identical signatures and differ only in the native symbol they
  /// bind. The int index is passed through with no managed range check, so any out-of-range value
  /// goes straight to native code.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_getitemcopy")]
  public static extern IntPtr SipAudioDeviceVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_getitem")]
  public static extern IntPtr SipAudioDeviceVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_setitem")]
  public static extern void SipAudioDeviceVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_AddRange")]
  public static extern void SipAudioDeviceVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a new native pointer instead of changing the object passed in. Both int arguments
  /// cross unchecked, so negative values reach native code as they are.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_GetRange")]
  public static extern IntPtr SipAudioDeviceVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_Insert")]
  public static extern void SipAudioDeviceVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes two HandleRefs: one names the object being changed and the other supplies the items.
  /// Both wrappers stay reachable for the whole call.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_InsertRange")]
  public static extern void SipAudioDeviceVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_RemoveAt")]
  public static extern void SipAudioDeviceVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_RemoveRange")]
  public static extern void SipAudioDeviceVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_Repeat")]
  public static extern IntPtr SipAudioDeviceVector_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The two Reverse bindings, one with no range and one with two ints, get separate native symbols
  /// through the __SWIG_n suffix, because each exported native name binds exactly one signature.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_Reverse__SWIG_0")]
  public static extern void SipAudioDeviceVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_Reverse__SWIG_1")]
  public static extern void SipAudioDeviceVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDeviceVector_SetRange")]
  public static extern void SipAudioDeviceVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Nothing in this class records that a pointer has been passed here. Preventing a second call
  /// with the same pointer, or any later use of it through the other bindings, is left to the
  /// caller.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipAudioDeviceVector")]
  public static extern void delete_SipAudioDeviceVector(HandleRef jarg1);

  /// <summary>
  /// The SipLoggerBase bindings: a parameterless constructor returning IntPtr, a matching delete,
  /// two logging entry points and the director connection.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipLoggerBase")]
  public static extern IntPtr new_SipLoggerBase();

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipLoggerBase")]
  public static extern void delete_SipLoggerBase(HandleRef jarg1);

  /// <summary>
  /// Log and the LogSwigExplicitSipLoggerBase entry below take the same parameters, in the order
  /// HandleRef, int, string, int. The two differ only in the native symbol, so the caller picks the
  /// behaviour by choosing which binding to call.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipLoggerBase_Log")]
  public static extern void SipLoggerBase_Log(HandleRef jarg1, int jarg2, string jarg3, int jarg4);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipLoggerBase_LogSwigExplicitSipLoggerBase")]
  public static extern void SipLoggerBase_LogSwigExplicitSipLoggerBase(HandleRef jarg1, int jarg2, string jarg3, int jarg4);

  /// <summary>
  /// The delegate is marshalled to a native function pointer for this call. That pointer stays
  /// valid only while the delegate object is reachable, so whoever passes it must keep a reference
  /// to it for as long as native code may call back.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipLoggerBase_director_connect")]
  public static extern void SipLoggerBase_director_connect(HandleRef jarg1, SipLoggerBase.SwigDelegateSipLoggerBase_0 delegate0);

  /// <summary>
  /// The SipAudioDevice constructors come in three forms: a HandleRef with an int, a single string,
  /// or no arguments. They are told apart by the __SWIG_n suffix.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioDevice__SWIG_0")]
  public static extern IntPtr new_SipAudioDevice__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioDevice__SWIG_1")]
  public static extern IntPtr new_SipAudioDevice__SWIG_1(string jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioDevice__SWIG_2")]
  public static extern IntPtr new_SipAudioDevice__SWIG_2();

  /// <summary>
  /// No CharSet or MarshalAs is given, so the string uses the default marshalling for DllImport. A
  /// null managed string reaches native code as a null pointer.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_Name_set")]
  public static extern void SipAudioDevice_Name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The returned character pointer is turned into a new managed string by the default marshaller.
  /// Later changes on the native side do not alter the string already returned.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_Name_get")]
  public static extern string SipAudioDevice_Name_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_PjSuaDeviceId_set")]
  public static extern void SipAudioDevice_PjSuaDeviceId_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_PjSuaDeviceId_get")]
  public static extern int SipAudioDevice_PjSuaDeviceId_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_WmmeDeviceId_set")]
  public static extern void SipAudioDevice_WmmeDeviceId_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_WmmeDeviceId_get")]
  public static extern int SipAudioDevice_WmmeDeviceId_get(HandleRef jarg1);

  /// <summary>
  /// A bool without MarshalAs is marshalled as a four-byte Win32 BOOL, and any non-zero value
  /// coming back reads as true. The native side has to use a four-byte type for these flags to line
  /// up.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_HasMicrophone_set")]
  public static extern void SipAudioDevice_HasMicrophone_set(HandleRef jarg1, bool jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_HasMicrophone_get")]
  public static extern bool SipAudioDevice_HasMicrophone_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_HasSpeaker_set")]
  public static extern void SipAudioDevice_HasSpeaker_set(HandleRef jarg1, bool jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_HasSpeaker_get")]
  public static extern bool SipAudioDevice_HasSpeaker_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_IsPluggedIn_set")]
  public static extern void SipAudioDevice_IsPluggedIn_set(HandleRef jarg1, bool jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioDevice_IsPluggedIn_get")]
  public static extern bool SipAudioDevice_IsPluggedIn_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipAudioDevice")]
  public static extern void delete_SipAudioDevice(HandleRef jarg1);

  /// <summary>
  /// The SipAudioTestStat bindings: two constructors, one taking a HandleRef and one taking
  /// nothing, plus uint getters and setters for each statistic.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioTestStat__SWIG_0")]
  public static extern IntPtr new_SipAudioTestStat__SWIG_0(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioTestStat__SWIG_1")]
  public static extern IntPtr new_SipAudioTestStat__SWIG_1();

  /// <summary>
  /// These values cross as 32-bit unsigned integers. A negative int cast to uint on the managed
  /// side would arrive as a large positive number, for example -1 becomes 4294967295.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_FrameCount_set")]
  public static extern void SipAudioTestStat_FrameCount_set(HandleRef jarg1, uint jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_FrameCount_get")]
  public static extern uint SipAudioTestStat_FrameCount_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_MinInterval_set")]
  public static extern void SipAudioTestStat_MinInterval_set(HandleRef jarg1, uint jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_MinInterval_get")]
  public static extern uint SipAudioTestStat_MinInterval_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_MaxInterval_set")]
  public static extern void SipAudioTestStat_MaxInterval_set(HandleRef jarg1, uint jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_MaxInterval_get")]
  public static extern uint SipAudioTestStat_MaxInterval_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_AvgInterval_set")]
  public static extern void SipAudioTestStat_AvgInterval_set(HandleRef jarg1, uint jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_AvgInterval_get")]
  public static extern uint SipAudioTestStat_AvgInterval_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_DevInterval_set")]
  public static extern void SipAudioTestStat_DevInterval_set(HandleRef jarg1, uint jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_DevInterval_get")]
  public static extern uint SipAudioTestStat_DevInterval_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_MaxBurst_set")]
  public static extern void SipAudioTestStat_MaxBurst_set(HandleRef jarg1, uint jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestStat_MaxBurst_get")]
  public static extern uint SipAudioTestStat_MaxBurst_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipAudioTestStat")]
  public static extern void delete_SipAudioTestStat(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioTestResult__SWIG_0")]
  public static extern IntPtr new_SipAudioTestResult__SWIG_0(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipAudioTestResult__SWIG_1")]
  public static extern IntPtr new_SipAudioTestResult__SWIG_1();

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestResult_IsValid_set")]
  public static extern void SipAudioTestResult_IsValid_set(HandleRef jarg1, bool jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestResult_IsValid_get")]
  public static extern bool SipAudioTestResult_IsValid_get(HandleRef jarg1);

  /// <summary>
  /// The setters for the two statistics fields take a HandleRef, but the getters return a raw
  /// IntPtr. The result of a getter must be wrapped before it can be handed to any HandleRef
  /// binding.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestResult_RecordingStatistics_set")]
  public static extern void SipAudioTestResult_RecordingStatistics_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestResult_RecordingStatistics_get")]
  public static extern IntPtr SipAudioTestResult_RecordingStatistics_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestResult_PlaybackStatistics_set")]
  public static extern void SipAudioTestResult_PlaybackStatistics_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestResult_PlaybackStatistics_get")]
  public static extern IntPtr SipAudioTestResult_PlaybackStatistics_get(HandleRef jarg1);

  /// <summary>
  /// Drift crosses as uint, so this field has no way to carry a negative value.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestResult_RecordDriftPerSecond_set")]
  public static extern void SipAudioTestResult_RecordDriftPerSecond_set(HandleRef jarg1, uint jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipAudioTestResult_RecordDriftPerSecond_get")]
  public static extern uint SipAudioTestResult_RecordDriftPerSecond_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipAudioTestResult")]
  public static extern void delete_SipAudioTestResult(HandleRef jarg1);

  /// <summary>
  /// Unlike most types here, SipCallInfo has a single constructor, and it requires a HandleRef
  /// argument.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipCallInfo")]
  public static extern IntPtr new_SipCallInfo(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_AccountId_set")]
  public static extern void SipCallInfo_AccountId_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_AccountId_get")]
  public static extern int SipCallInfo_AccountId_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_CallId_set")]
  public static extern void SipCallInfo_CallId_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_CallId_get")]
  public static extern int SipCallInfo_CallId_get(HandleRef jarg1);

  /// <summary>
  /// The invite state and the status code cross as plain ints. No managed enum type appears in
  /// these signatures.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_CallInviteState_set")]
  public static extern void SipCallInfo_CallInviteState_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_CallInviteState_get")]
  public static extern int SipCallInfo_CallInviteState_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_SipStatusCode_set")]
  public static extern void SipCallInfo_SipStatusCode_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_SipStatusCode_get")]
  public static extern int SipCallInfo_SipStatusCode_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_SipStatusText_set")]
  public static extern void SipCallInfo_SipStatusText_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_SipStatusText_get")]
  public static extern string SipCallInfo_SipStatusText_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_SipCallId_set")]
  public static extern void SipCallInfo_SipCallId_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_SipCallId_get")]
  public static extern string SipCallInfo_SipCallId_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_AssertedIdentity_set")]
  public static extern void SipCallInfo_AssertedIdentity_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_AssertedIdentity_get")]
  public static extern string SipCallInfo_AssertedIdentity_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_AsteriskHangupCause_set")]
  public static extern void SipCallInfo_AsteriskHangupCause_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_AsteriskHangupCause_get")]
  public static extern int SipCallInfo_AsteriskHangupCause_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_AsteriskHangupCauseText_set")]
  public static extern void SipCallInfo_AsteriskHangupCauseText_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipCallInfo_AsteriskHangupCauseText_get")]
  public static extern string SipCallInfo_AsteriskHangupCauseText_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipCallInfo")]
  public static extern void delete_SipCallInfo(HandleRef jarg1);

  /// <summary>
  /// SipIncomingCallInfo has the same shape as SipCallInfo: one constructor taking a HandleRef,
  /// then int, bool and string getters and setters.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipIncomingCallInfo")]
  public static extern IntPtr new_SipIncomingCallInfo(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_AccountId_set")]
  public static extern void SipIncomingCallInfo_AccountId_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_AccountId_get")]
  public static extern int SipIncomingCallInfo_AccountId_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_CallId_set")]
  public static extern void SipIncomingCallInfo_CallId_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_CallId_get")]
  public static extern int SipIncomingCallInfo_CallId_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_IsAutoAnswer_set")]
  public static extern void SipIncomingCallInfo_IsAutoAnswer_set(HandleRef jarg1, bool jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_IsAutoAnswer_get")]
  public static extern bool SipIncomingCallInfo_IsAutoAnswer_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_SipCallId_set")]
  public static extern void SipIncomingCallInfo_SipCallId_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_SipCallId_get")]
  public static extern string SipIncomingCallInfo_SipCallId_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_UciCallId_set")]
  public static extern void SipIncomingCallInfo_UciCallId_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_UciCallId_get")]
  public static extern string SipIncomingCallInfo_UciCallId_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_AssertedIdentity_set")]
  public static extern void SipIncomingCallInfo_AssertedIdentity_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_AssertedIdentity_get")]
  public static extern string SipIncomingCallInfo_AssertedIdentity_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_AlertInfoHeader_set")]
  public static extern void SipIncomingCallInfo_AlertInfoHeader_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipIncomingCallInfo_AlertInfoHeader_get")]
  public static extern string SipIncomingCallInfo_AlertInfoHeader_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipIncomingCallInfo")]
  public static extern void delete_SipIncomingCallInfo(HandleRef jarg1);

  /// <summary>
  /// This constructor takes two HandleRefs. Both wrappers stay reachable until it returns.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipRegistrationState")]
  public static extern IntPtr new_SipRegistrationState(HandleRef jarg1, HandleRef jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_AccountId_set")]
  public static extern void SipRegistrationState_AccountId_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_AccountId_get")]
  public static extern int SipRegistrationState_AccountId_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_IsRegistered_set")]
  public static extern void SipRegistrationState_IsRegistered_set(HandleRef jarg1, bool jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_IsRegistered_get")]
  public static extern bool SipRegistrationState_IsRegistered_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_ErrorCode_set")]
  public static extern void SipRegistrationState_ErrorCode_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_ErrorCode_get")]
  public static extern int SipRegistrationState_ErrorCode_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_SipStatusCode_set")]
  public static extern void SipRegistrationState_SipStatusCode_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_SipStatusCode_get")]
  public static extern int SipRegistrationState_SipStatusCode_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_SipStatusText_set")]
  public static extern void SipRegistrationState_SipStatusText_set(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRegistrationState_SipStatusText_get")]
  public static extern string SipRegistrationState_SipStatusText_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipRegistrationState")]
  public static extern void delete_SipRegistrationState(HandleRef jarg1);

  /// <summary>
  /// One constructor takes no arguments and the other takes four ints. The field names begin with
  /// an underscore, which is why each C# name contains a double underscore after the type name.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipRtpStatistics__SWIG_0")]
  public static extern IntPtr new_SipRtpStatistics__SWIG_0();

  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipRtpStatistics__SWIG_1")]
  public static extern IntPtr new_SipRtpStatistics__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRtpStatistics__txPacketCount_set")]
  public static extern void SipRtpStatistics__txPacketCount_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRtpStatistics__txPacketCount_get")]
  public static extern int SipRtpStatistics__txPacketCount_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRtpStatistics__rxPacketCount_set")]
  public static extern void SipRtpStatistics__rxPacketCount_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRtpStatistics__rxPacketCount_get")]
  public static extern int SipRtpStatistics__rxPacketCount_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRtpStatistics__txPacketLostCount_set")]
  public static extern void SipRtpStatistics__txPacketLostCount_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRtpStatistics__txPacketLostCount_get")]
  public static extern int SipRtpStatistics__txPacketLostCount_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRtpStatistics__rxPacketLostCount_set")]
  public static extern void SipRtpStatistics__rxPacketLostCount_set(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipRtpStatistics__rxPacketLostCount_get")]
  public static extern int SipRtpStatistics__rxPacketLostCount_get(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipRtpStatistics")]
  public static extern void delete_SipRtpStatistics(HandleRef jarg1);

  /// <summary>
  /// Takes no arguments, so every call reads the value from the native library again. Nothing is
  /// cached here.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_CALLDUMP_BUFFER_SIZE_get")]
  public static extern int CALLDUMP_BUFFER_SIZE_get();

  /// <summary>
  /// Unlike most SipUserAgentBase bindings, this one takes no object as its first argument. It
  /// passes a string, an int, two bools and finally a HandleRef, and returns an int.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_InitializePjSip")]
  public static extern int SipUserAgentBase_InitializePjSip(string jarg1, int jarg2, bool jarg3, bool jarg4, HandleRef jarg5);

  /// <summary>
  /// This binding and the two that follow take no arguments at all, so they act on native state
  /// that is not tied to any wrapper object.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_UnInitializePjSip")]
  public static extern int SipUserAgentBase_UnInitializePjSip();

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_GetMaxAccounts")]
  public static extern int SipUserAgentBase_GetMaxAccounts();

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_GetMaxCalls")]
  public static extern int SipUserAgentBase_GetMaxCalls();

  /// <summary>
  /// new_ returns an IntPtr that the caller wraps. The matching delete_ takes it back as a
  /// HandleRef.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_new_SipUserAgentBase")]
  public static extern IntPtr new_SipUserAgentBase();

  [DllImport("pjproject_net", EntryPoint="CSharp_delete_SipUserAgentBase")]
  public static extern void delete_SipUserAgentBase(HandleRef jarg1);

  /// <summary>
  /// Passes four strings and an int after the HandleRef, in the order shown. Any null string
  /// arrives in native code as a null pointer.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_CreateAccount")]
  public static extern int SipUserAgentBase_CreateAccount(HandleRef jarg1, string jarg2, string jarg3, int jarg4, string jarg5, string jarg6);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_SetAccountRegistration")]
  public static extern int SipUserAgentBase_SetAccountRegistration(HandleRef jarg1, bool jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_DestroyAccount")]
  public static extern int SipUserAgentBase_DestroyAccount(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_GetAccountId")]
  public static extern int SipUserAgentBase_GetAccountId(HandleRef jarg1);

  /// <summary>
  /// The returned bool is read as a four-byte BOOL, like the bool parameters.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_HasTransportAndAccount")]
  public static extern bool SipUserAgentBase_HasTransportAndAccount(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_PlaceCall")]
  public static extern int SipUserAgentBase_PlaceCall(HandleRef jarg1, string jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_AnswerCall")]
  public static extern int SipUserAgentBase_AnswerCall(HandleRef jarg1, int jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_DialDtmf")]
  public static extern int SipUserAgentBase_DialDtmf(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_SetMute")]
  public static extern int SipUserAgentBase_SetMute(HandleRef jarg1, int jarg2, bool jarg3);

  /// <summary>
  /// Two ints follow the HandleRef. The order of these ints must match the native parameter order,
  /// because nothing in the signature tells them apart.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_HangupCall")]
  public static extern int SipUserAgentBase_HangupCall(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_Play2ndCallNotification")]
  public static extern int SipUserAgentBase_Play2ndCallNotification(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes two HandleRefs and returns a raw IntPtr, which has to be wrapped before it is used with
  /// the SipRtpStatistics bindings.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_GetRtpStatistics")]
  public static extern IntPtr SipUserAgentBase_GetRtpStatistics(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a raw IntPtr, which the caller wraps to use with the SipAudioDeviceVector bindings
  /// above.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_GetAudioDevices")]
  public static extern IntPtr SipUserAgentBase_GetAudioDevices(HandleRef jarg1, bool jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_GetAudioCaptureDeviceId")]
  public static extern int SipUserAgentBase_GetAudioCaptureDeviceId(HandleRef jarg1);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_GetAudioPlaybackDeviceId")]
  public static extern int SipUserAgentBase_GetAudioPlaybackDeviceId(HandleRef jarg1);

  /// <summary>
  /// Two int device ids follow the HandleRef. They are swapped silently if passed in the wrong
  /// order, because both have the same type.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_SetAudioDevices")]
  public static extern int SipUserAgentBase_SetAudioDevices(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Returns a raw IntPtr, not a result value, so the caller wraps it to read the test fields
  /// through the SipAudioTestResult bindings.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_RunAudioDeviceTest")]
  public static extern IntPtr SipUserAgentBase_RunAudioDeviceTest(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_ConfigureLogging")]
  public static extern int SipUserAgentBase_ConfigureLogging(HandleRef jarg1, int jarg2, bool jarg3, bool jarg4);

  /// <summary>
  /// Each OnSip callback has two bindings with identical signatures: the plain one and one whose
  /// name ends in SwigExplicitSipUserAgentBase. They differ only in which native symbol is entered.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_OnSipRegState")]
  public static extern void SipUserAgentBase_OnSipRegState(HandleRef jarg1, HandleRef jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_OnSipRegStateSwigExplicitSipUserAgentBase")]
  public static extern void SipUserAgentBase_OnSipRegStateSwigExplicitSipUserAgentBase(HandleRef jarg1, HandleRef jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_OnSipIncomingCall")]
  public static extern void SipUserAgentBase_OnSipIncomingCall(HandleRef jarg1, HandleRef jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_OnSipIncomingCallSwigExplicitSipUserAgentBase")]
  public static extern void SipUserAgentBase_OnSipIncomingCallSwigExplicitSipUserAgentBase(HandleRef jarg1, HandleRef jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_OnSipCallState")]
  public static extern void SipUserAgentBase_OnSipCallState(HandleRef jarg1, HandleRef jarg2);

  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_OnSipCallStateSwigExplicitSipUserAgentBase")]
  public static extern void SipUserAgentBase_OnSipCallStateSwigExplicitSipUserAgentBase(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Three delegates are converted to native function pointers in one call. Each pointer is only
  /// valid while its delegate object stays reachable, so all three must be kept alive by the
  /// caller.
  /// </summary>
  [DllImport("pjproject_net", EntryPoint="CSharp_SipUserAgentBase_director_connect")]
  public static extern void SipUserAgentBase_director_connect(HandleRef jarg1, SipUserAgentBase.SwigDelegateSipUserAgentBase_0 delegate0, SipUserAgentBase.SwigDelegateSipUserAgentBase_1 delegate1, SipUserAgentBase.SwigDelegateSipUserAgentBase_2 delegate2);

  /// <summary>
  /// The exception helper is created before the string helper, so the exception callbacks are
  /// registered first. Each assignment triggers the static constructor of the nested class it
  /// creates.
  /// </summary>
  static SipUserAgentAdaptorPINVOKE() {
    swigExceptionHelper = new SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper();
    swigStringHelper = new SipUserAgentAdaptorPINVOKE.SWIGStringHelper();
  }

  /// <summary>
  /// Has no body because the class keeps no instance state. Creating an instance also triggers the
  /// static constructor if it has not run yet.
  /// </summary>
  public SipUserAgentAdaptorPINVOKE() {
  }

  /// <summary>
  /// Maps native error reports to managed exceptions. Each delegate builds one exception type and
  /// stores it through SWIGPendingException.Set, without throwing it.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Static fields keep these delegates reachable for the life of the application domain. The
    /// function pointers handed to native code at registration are only valid while the delegates
    /// are alive. Field initializers run before the static constructor body, so every delegate
    /// exists by the time it is registered.
    /// </summary>
    static private ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static private ExceptionDelegate arithmeticDelegate = new ExceptionDelegate(SetPendingArithmeticException);
    static private ExceptionDelegate divideByZeroDelegate = new ExceptionDelegate(SetPendingDivideByZeroException);
    static private ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);
    static private ExceptionDelegate invalidCastDelegate = new ExceptionDelegate(SetPendingInvalidCastException);
    static private ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static private ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static private ExceptionDelegate nullReferenceDelegate = new ExceptionDelegate(SetPendingNullReferenceException);
    static private ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static private ExceptionDelegate overflowDelegate = new ExceptionDelegate(SetPendingOverflowException);
    static private ExceptionDelegate systemDelegate = new ExceptionDelegate(SetPendingSystemException);

    /// <summary>
    /// These three take a parameter name as well as a message, so they need the two-string delegate
    /// type and a separate registration call.
    /// </summary>
    static private ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static private ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static private ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Receives the eleven single-message delegates in a fixed order. The order of the arguments at
    /// the call site must match this parameter list.
    /// </summary>
    [DllImport("pjproject_net", EntryPoint="SWIGRegisterExceptionCallbacks_SipUserAgentAdaptor")]
    public static extern void SWIGRegisterExceptionCallbacks_SipUserAgentAdaptor(SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate applicationDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate arithmeticDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate divideByZeroDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate indexOutOfRangeDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate invalidCastDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate invalidOperationDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate ioDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate nullReferenceDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate outOfMemoryDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate overflowDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionDelegate systemExceptionDelegate);

    /// <summary>
    /// The C# method name differs from the EntryPoint string. Only the EntryPoint decides which
    /// native symbol is bound; the C# name is only what callers use.
    /// </summary>
    [DllImport("pjproject_net", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_SipUserAgentAdaptor")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_SipUserAgentAdaptor(SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentNullDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each setter first calls Retrieve, so any exception already pending on this thread becomes
    /// the InnerException of the new one and the slot is empty before Set runs. For example, if an
    /// IOException is pending when this runs with message "m", the result is an
    /// ApplicationException "m" whose InnerException is that IOException, and the pending count
    /// stays at 1.
    /// </summary>
    static private void SetPendingApplicationException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.ApplicationException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingArithmeticException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.ArithmeticException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingDivideByZeroException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.DivideByZeroException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingIndexOutOfRangeException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.IndexOutOfRangeException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingInvalidCastException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.InvalidCastException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingInvalidOperationException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.InvalidOperationException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// IOException lives in System.IO, so it is written with its full namespace, unlike the other
    /// types, which come from System.
    /// </summary>
    static private void SetPendingIOException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.IO.IOException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingNullReferenceException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.NullReferenceException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingOutOfMemoryException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.OutOfMemoryException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingOverflowException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.OverflowException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    static private void SetPendingSystemException(string message) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.SystemException(message, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Uses the ArgumentException constructor that takes the message, then the parameter name, then
    /// the inner exception. Any earlier pending exception is therefore kept as an object.
    /// </summary>
    static private void SetPendingArgumentException(string message, string paramName) {
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentNullException has no constructor taking a parameter name, a message and an inner
    /// exception together. Instead, the earlier exception's text is appended and the exception
    /// object itself is dropped. For example, with message "x" and a pending exception whose
    /// Message is "y", the new message is "x Inner Exception: y". Note the reversed argument order,
    /// parameter name first.
    /// </summary>
    static private void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }

    /// <summary>
    /// Uses the same approach as above. When Retrieve returns null, the message is passed on
    /// unchanged, and the parameter name again comes first in the constructor call.
    /// </summary>
    static private void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SipUserAgentAdaptorPINVOKE.SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Registers all fourteen delegates with the native library once, when this class is first
    /// used, which happens when the outer static constructor creates an instance.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_SipUserAgentAdaptor(SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.applicationDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.arithmeticDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.divideByZeroDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.indexOutOfRangeDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.invalidCastDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.invalidOperationDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.ioDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.nullReferenceDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.outOfMemoryDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.overflowDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.systemDelegate);
      SWIGRegisterExceptionCallbacksArgument_SipUserAgentAdaptor(SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.argumentDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.argumentNullDelegate, SipUserAgentAdaptorPINVOKE.SWIGExceptionHelper.argumentOutOfRangeDelegate);
    }

    /// <summary>
    /// Empty, because all state is static. Instances exist only to trigger the static constructor.
    /// </summary>
    public SWIGExceptionHelper() {
    }

    /// <summary>
    /// The signature must match the native callback type. The message crosses as a string from
    /// native memory.
    /// </summary>
    public delegate void ExceptionDelegate(string message);

    public delegate void ExceptionArgumentDelegate(string message, string paramName);
  }

  /// <summary>
  /// Holds the exception that native code reported on the current thread, until managed code takes
  /// it with Retrieve.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot. The initializer runs only on the thread that
    /// initializes the type, but null is the default on every thread anyway.
    /// </summary>
    [global::System.ThreadStatic]
    static private Exception pendingException = null;

    /// <summary>
    /// Shared by all threads. It counts how many threads currently hold a pending exception, so a
    /// zero lets Pending and Retrieve return without reading the thread-static slot.
    /// </summary>
    static private int numExceptionsPending = 0;

    /// <summary>
    /// Guards the increments and decrements of the count. Reads of the count are done without
    /// taking the lock.
    /// </summary>
    static private object exceptionsLock = new object();

    /// <summary>
    /// True only when the shared count is positive and this thread's own slot is set. For example,
    /// after thread A calls Set the count is 1, but Pending on thread B still returns false because
    /// B's slot is null.
    /// </summary>
    public static bool Pending {
      get {
	bool pending = false;
	if (numExceptionsPending > 0) if (pendingException != null) pending = true;
	return pending;
      } 
    }

    /// <summary>
    /// Stores the exception for this thread and adds one to the shared count. It never throws the
    /// stored exception itself.
    /// </summary>
    public static void Set(Exception e) {
      // If the slot is already full, this throws immediately with the new exception as the inner
      // one. The earlier exception stays in the slot and the count does not change.
      if (pendingException != null)
	throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written before the count is raised, so another thread can briefly see a count
      // that does not yet include this entry.
      pendingException = e;
      lock(exceptionsLock) {
	numExceptionsPending++;
      }
    }

    /// <summary>
    /// Takes and clears this thread's pending exception and lowers the shared count by one. Calling
    /// it again returns null until Set is called again.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // When the count is zero, no thread has anything pending, so the thread-static slot is not
      // read.
      if (numExceptionsPending > 0) {
	if (pendingException != null) {
	  e = pendingException;
	  pendingException = null;
	  lock(exceptionsLock) {
	    numExceptionsPending--;
	  }
	}
      }
      // Returns null when nothing is pending on this thread, even if other threads hold
      // exceptions.
      return e;
    }

  }

  /// <summary>
  /// Registers one callback that native code can use to obtain a managed string.
  /// </summary>
  protected class SWIGStringHelper {
    /// <summary>
    /// Kept in a static field so the delegate, and therefore the native function pointer made from
    /// it, stays valid for the life of the application domain.
    /// </summary>
    static private SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    /// <summary>
    /// Binds the native registration function that receives the string delegate.
    /// </summary>
    [DllImport("pjproject_net", EntryPoint="SWIGRegisterStringCallback_SipUserAgentAdaptor")]
    public static extern void SWIGRegisterStringCallback_SipUserAgentAdaptor(SWIGStringHelper.SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged. The conversion from native text to a managed string, and
    /// back for the return value, is done by the marshaller on either side of this call.
    /// </summary>
    static private string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Runs once, when the outer static constructor creates the first SWIGStringHelper, and passes
    /// the delegate to native code.
    /// </summary>
    static SWIGStringHelper() {
    SWIGRegisterStringCallback_SipUserAgentAdaptor(stringDelegate);
    }

    /// <summary>
    /// Empty, because all state is static. Creating the instance is what triggers the static
    /// constructor.
    /// </summary>
    public SWIGStringHelper() {
    }

    /// <summary>
    /// Both the parameter and the return value cross as strings, so the marshaller converts them on
    /// entry and on exit.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
  }

}
