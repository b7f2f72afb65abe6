using Xunit;

// The stack is one per process, as pjsua is: tests that start it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the process-wide stack and stops it when it ends, before its logger and agents
/// are disposed, so the stack never holds a freed logger.
/// </summary>
public abstract class StackTest : IDisposable {
  protected const string Host = "pbx.test";
  protected readonly TestLogger Logger = new TestLogger();
  private readonly List<TestAgent> agents = new List<TestAgent>();

  protected void Start(int level = 3, bool logSipMessages = false, bool headless = false) {
    Assert.Equal(0, SipUserAgentBase.InitializePjSip("StackTest/1.0", level, logSipMessages, headless, Logger));
  }

  protected TestAgent Agent() {
    TestAgent agent = new TestAgent();
    agents.Add(agent);
    return agent;
  }

  protected TestAgent Registered(string user) {
    TestAgent agent = Agent();
    Assert.Equal(0, agent.CreateAccount(Host, "*", 5060, user, "secret"));
    Assert.Equal(0, agent.SetAccountRegistration(true));
    return agent;
  }

  public void Dispose() {
    SipUserAgentBase.UnInitializePjSip();
    Logger.Dispose();
    foreach (TestAgent agent in agents) agent.Dispose();
  }
}

public class TestLogger : SipLoggerBase {
  public readonly List<(int Level, string Message)> Lines = new List<(int, string)>();

  public override void Log(int level, string message, int length) {
    Lines.Add((level, message));
  }
}

public record Registration(int AccountId, bool IsRegistered, int ErrorCode, int Code, string Text);
public record IncomingCall(int AccountId, int CallId, bool IsAutoAnswer, string SipCallId, string UciCallId, string Remote, string AlertInfo);
public record CallState(int AccountId, int CallId, int State, int Code, string Text, string SipCallId, string Remote, int Cause, string CauseText);

/// <summary>
/// Copies every event, since the wrappers that the callbacks get are gone when they return. An
/// assertion must not run inside a callback: it would throw into native code.
/// </summary>
public class TestAgent : SipUserAgentBase {
  public readonly List<Registration> Registrations = new List<Registration>();
  public readonly List<IncomingCall> IncomingCalls = new List<IncomingCall>();
  public readonly List<CallState> CallStates = new List<CallState>();
  public Action<SipIncomingCallInfo> WhenCalled = info => { };

  public override void OnSipRegState(SipRegistrationState s) {
    Registrations.Add(new Registration(s.AccountId, s.IsRegistered, s.ErrorCode, s.SipStatusCode, s.SipStatusText));
  }

  public override void OnSipIncomingCall(SipIncomingCallInfo i) {
    IncomingCalls.Add(new IncomingCall(i.AccountId, i.CallId, i.IsAutoAnswer, i.SipCallId, i.UciCallId, i.AssertedIdentity, i.AlertInfoHeader));
    WhenCalled(i);
  }

  public override void OnSipCallState(SipCallInfo c) {
    CallStates.Add(new CallState(c.AccountId, c.CallId, c.CallInviteState, c.SipStatusCode, c.SipStatusText, c.SipCallId,
                                 c.AssertedIdentity, c.AsteriskHangupCause, c.AsteriskHangupCauseText));
  }
}
