// Two agents on one host: the first calls a number, the second answers, then DTMF, hang-up and the
// audio device test. Arguments: [host] [first user id] [second user id] [number to call].
using System;

string host = args.Length > 0 ? args[0] : "pbx.example";
string firstUser = args.Length > 1 ? args[1] : "100";
string secondUser = args.Length > 2 ? args[2] : "200";
// The number defaults to the second user's id, so with no arguments the first agent calls the
// second, whose OnSipIncomingCall answers it.
string number = args.Length > 3 ? args[3] : secondUser;

PrintingLogger logger = new PrintingLogger();
// The stack must be initialized before any account call; the account tests show CreateAccount
// returning 70013 before it. The arguments after the user agent string are the log level, SIP
// message logging on and headless mode off.
Check("InitializePjSip", SipUserAgentBase.InitializePjSip("Example/1.0", 4, true, false, logger));
using PrintingAgent first = new PrintingAgent("first"), second = new PrintingAgent("second");
Check("CreateAccount(first)", first.CreateAccount(host, "*", 5060, firstUser, "secret"));
Check("CreateAccount(second)", second.CreateAccount(host, "*", 5060, secondUser, "secret"));
Check("SetAccountRegistration(first)", first.SetAccountRegistration(true));
Check("SetAccountRegistration(second)", second.SetAccountRegistration(true));

// PlaceCall returns the new call id, or -1 when the call is refused, as the call tests show for an
// agent without an account or an empty number.
int callId = first.PlaceCall(number);
Console.WriteLine($"PlaceCall({number}) gave call id {callId}");
Check("DialDtmf", first.DialDtmf(callId, "123#"));
// The second argument is a SIP status to end with; with 0, an answered call ends with 200 OK and
// cause 16 in the call tests, while 486 ends a ringing call as Busy Here.
Check("HangupCall", first.HangupCall(callId, 0));

// The caller owns the vector, so the using block frees it; the device items read inside the loop
// point into it and are not kept past the block.
using (SipAudioDeviceVector devices = first.GetAudioDevices(true)) {
  for (int i = 0; i < devices.Count; i++)
    Console.WriteLine($"audio device {devices[i].PjSuaDeviceId}: {devices[i].Name}, microphone {devices[i].HasMicrophone}, speaker {devices[i].HasSpeaker}");
}
// The test runs on the currently chosen pair; until SetAudioDevices succeeds both ids are -99, and
// the audio tests show that a wrong pair gives IsValid false with zero statistics.
using (SipAudioTestResult test = first.RunAudioDeviceTest(first.GetAudioCaptureDeviceId(), first.GetAudioPlaybackDeviceId())) {
  Console.WriteLine($"audio test valid {test.IsValid}, drift {test.RecordDriftPerSecond} samples/s");
  foreach (var (name, stat) in new[] { ("recording", test.RecordingStatistics), ("playback", test.PlaybackStatistics) })
    Console.WriteLine($"  {name}: {stat.FrameCount} frames, interval min {stat.MinInterval} avg {stat.AvgInterval} max {stat.MaxInterval} dev {stat.DevInterval} us, max burst {stat.MaxBurst}");
}
// The stack is stopped before the logger is disposed, so it never writes through a freed logger.
Check("UnInitializePjSip", SipUserAgentBase.UnInitializePjSip());
logger.Dispose();

// Zero means success, so only failures are printed, with the call's name.
static void Check(string call, int ret) {
  if (ret != 0) Console.WriteLine($"{call} returned {ret}");
}

class PrintingLogger : SipLoggerBase {
  /// <summary>
  /// The length argument is not used; the message string is printed as it arrives.
  /// </summary>
  public override void Log(int level, string message, int length) {
    Console.WriteLine($"  log {level}: {message}");
  }
}

class PrintingAgent : SipUserAgentBase {
  private readonly string name;

  public PrintingAgent(string name) {
    this.name = name;
  }

  public override void OnSipRegState(SipRegistrationState state) {
    Console.WriteLine($"{name}: account {state.AccountId} registered {state.IsRegistered}, {state.SipStatusCode} {state.SipStatusText}");
  }

  /// <summary>
  /// Every incoming call is answered from inside the callback; the info wrapper is valid only until
  /// the callback returns, so its call id is read here.
  /// </summary>
  public override void OnSipIncomingCall(SipIncomingCallInfo call) {
    Console.WriteLine($"{name}: incoming call {call.CallId} from {call.AssertedIdentity}, Call-ID {call.SipCallId}");
    int ret = AnswerCall(call.CallId);
    if (ret != 0) Console.WriteLine($"AnswerCall returned {ret}");
  }

  public override void OnSipCallState(SipCallInfo call) {
    // The cause fields are printed only for state 6, the state in which every ending call in the
    // call tests arrives together with its hangup cause.
    Console.WriteLine($"{name}: call {call.CallId} state {call.CallInviteState}, {call.SipStatusCode} {call.SipStatusText}" +
                      (call.CallInviteState == 6 ? $", hangup cause {call.AsteriskHangupCause} {call.AsteriskHangupCauseText}" : ""));
  }
}
