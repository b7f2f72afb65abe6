/*
 * Drives calls between registered agents and checks each step through the events copied by
 * TestAgent. The tests cover ringing, answering, DTMF, muting, RTP counts, the different ways a
 * call can end, and refused requests. The test events show the whole exchange completing before
 * PlaceCall or HangupCall returns, so the assertions run right after each call without waiting.
 */
using System.Runtime.InteropServices;
using Xunit;

public class CallTests : StackTest {
  /// <summary>
  /// GetRtpStatistics takes a pointer to a call id, so one int is written into unmanaged memory and
  /// wrapped without ownership; the finally block frees it even when the call throws.
  /// </summary>
  private static (int Tx, int Rx, int TxLost, int RxLost) Rtp(SipUserAgentBase agent, int callId) {
    IntPtr id = Marshal.AllocHGlobal(sizeof(int));
    Marshal.WriteInt32(id, callId);
    try {
      using SipRtpStatistics s = agent.GetRtpStatistics(new SWIGTYPE_p_pjsua_call_id(id, false));
      return (s._txPacketCount, s._rxPacketCount, s._txPacketLostCount, s._rxPacketLostCount);
    } finally {
      Marshal.FreeHGlobal(id);
    }
  }

  /// <summary>
  /// The last copied state is the ending one once a call is over.
  /// </summary>
  private static (int State, int Code, string Text, int Cause, string CauseText) Ending(TestAgent agent) {
    CallState last = agent.CallStates.Last();
    return (last.State, last.Code, last.Text, last.Cause, last.CauseText);
  }

  [Fact]
  public void CallRingsIsAnsweredCarriesMediaAndHangsUp() {
    Start();
    TestAgent caller = Registered("100"), callee = Registered("200");
    int answered = -1;
    // The answer runs inside the callback and only stores its return code; the assertion on it is
    // made afterwards, outside native code.
    callee.WhenCalled = info => answered = callee.AnswerCall(info.CallId);

    int callId = caller.PlaceCall("200");
    Assert.Equal(0, callId);
    Assert.Equal(0, answered);
    string sipCallId = caller.CallStates[0].SipCallId;
    Assert.False(string.IsNullOrEmpty(sipCallId));
    // The callee's leg gets call id 1 on account 1, because call and account ids are shared by all
    // agents in the process.
    Assert.Equal(new IncomingCall(1, 1, false, sipCallId, "", "sip:100@pbx.test", ""), Assert.Single(callee.IncomingCalls));
    Assert.Equal(new[] {
      new CallState(0, 0, 1, 0, "", sipCallId, "sip:200@pbx.test", 0, ""),
      new CallState(0, 0, 3, 180, "Ringing", sipCallId, "sip:200@pbx.test", 0, ""),
      new CallState(0, 0, 5, 200, "OK", sipCallId, "sip:200@pbx.test", 0, "") }, caller.CallStates);
    Assert.Equal(new CallState(1, 1, 5, 200, "OK", sipCallId, "sip:100@pbx.test", 0, ""), Assert.Single(callee.CallStates));

    Assert.Equal(0, caller.DialDtmf(callId, "0123456789*#ABCD"));
    Assert.Contains(Logger.Lines, line => line.Message.Contains("0123456789*#ABCD"));
    Assert.Equal(0, callee.Play2ndCallNotification(1));
    // The sleeps let RTP flow; after the caller mutes, the callee keeps sending, so the caller
    // receives more packets than it sends.
    Thread.Sleep(100);
    Assert.Equal(0, caller.SetMute(callId, true));
    Thread.Sleep(100);
    var sent = Rtp(caller, callId);
    var received = Rtp(callee, 1);
    Assert.True(sent.Tx > 0 && sent.Rx > sent.Tx, $"caller {sent}");
    // No packets are lost, so the callee receives exactly what the caller sent.
    Assert.Equal(sent.Tx, received.Rx);
    Assert.True(received.Tx >= sent.Rx, $"callee {received}");
    Assert.Equal((0, 0), (sent.TxLost, sent.RxLost));

    Assert.Equal(0, caller.HangupCall(callId, 0));
    Assert.Equal(new CallState(0, 0, 6, 200, "OK", sipCallId, "sip:200@pbx.test", 16, "Normal Clearing"), caller.CallStates.Last());
    Assert.Equal(new CallState(1, 1, 6, 200, "OK", sipCallId, "sip:100@pbx.test", 16, "Normal Clearing"), callee.CallStates.Last());
    // Once the call is over its counters read zero, and the next call gets id 0 again.
    Assert.Equal((0, 0, 0, 0), Rtp(caller, callId));
    Assert.Equal(0, caller.PlaceCall("200"));
  }

  [Fact]
  public void NumberWithNoRegisteredAccountIsNotFound() {
    Start();
    TestAgent caller = Registered("100"), unregistered = Agent();
    unregistered.CreateAccount(Host, "*", 5060, "300", "secret");
    Assert.Equal(0, caller.PlaceCall("300"));
    // A call to an account that is not registered goes from state 1 straight to 6, ending with 404
    // and cause 1.
    Assert.Equal(new[] { 1, 6 }, caller.CallStates.Select(state => state.State));
    Assert.Equal((6, 404, "Not Found", 1, "Unallocated (unassigned) number"), Ending(caller));
    Assert.Empty(unregistered.IncomingCalls);
  }

  [Fact]
  public void UnansweredCallEndsDeclinedCancelledOrWithTheReasonGiven() {
    Start();
    TestAgent caller = Registered("100"), callee = Registered("200");
    // The callee declines inside the callback, so both sides end with 603 and cause 21.
    callee.WhenCalled = info => callee.HangupCall(info.CallId, 0);
    caller.PlaceCall("200");
    Assert.Equal((6, 603, "Decline", 21, "Call Rejected"), Ending(caller));
    Assert.Equal((6, 603, "Decline", 21, "Call Rejected"), Ending(callee));

    callee.WhenCalled = info => { };
    // When the caller hangs up while the call rings, the callee sees 487 with cause 16; passing
    // 486 instead ends the call as Busy Here with cause 17.
    Assert.Equal(0, caller.HangupCall(caller.PlaceCall("200"), 0));
    Assert.Equal((6, 487, "Request Terminated", 16, "Normal Clearing"), Ending(callee));
    Assert.Equal(0, caller.HangupCall(caller.PlaceCall("200"), 486));
    Assert.Equal((6, 486, "Busy Here", 17, "User busy"), Ending(caller));
  }

  [Fact]
  public void CallRequestsOutOfStateOrWithBadArgumentsAreRefused() {
    Start();
    Assert.Equal(-1, Agent().PlaceCall("200"));
    TestAgent caller = Registered("100"), callee = Registered("200");
    Assert.Throws<ArgumentNullException>(() => caller.PlaceCall(null));
    Assert.Equal(-1, caller.PlaceCall(""));

    int ringing = caller.PlaceCall("200");
    // The caller cannot answer its own outgoing call (70004), and DTMF before the answer returns
    // 70013.
    Assert.Equal(70004, caller.AnswerCall(ringing));
    Assert.Equal(70013, caller.DialDtmf(ringing, "1"));
    Assert.Equal(70004, caller.Play2ndCallNotification(ringing));
    caller.PlaceCall("200");
    // The two ringing calls use four legs, caller and callee together, which is the limit that
    // GetMaxCalls reports, so a third call returns -1.
    Assert.Equal(-1, caller.PlaceCall("200"));

    Assert.Equal(0, callee.AnswerCall(callee.IncomingCalls[0].CallId));
    Assert.Equal(70004, callee.AnswerCall(callee.IncomingCalls[0].CallId));
    // "E" is not an accepted DTMF digit, so the whole string is refused.
    Assert.Equal(70004, caller.DialDtmf(ringing, "12E"));
    Assert.Throws<ArgumentNullException>(() => caller.DialDtmf(ringing, null));
    // Call id 7 lies outside the 4 call slots, so it is refused with 70004.
    Assert.Equal(70004, caller.SetMute(7, true));
    Assert.Equal(70004, caller.HangupCall(7, 0));
    Assert.Equal("Attempt to dereference null pjsua_call_id", Assert.Throws<ArgumentNullException>(() => caller.GetRtpStatistics(null)).Message);
  }
}
