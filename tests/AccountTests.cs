/*
 * Checks the stack's lifetime and the account calls of agents against the registrar that the tests
 * run on pbx.test. The tests cover re-initialization, log levels, account ids, registration
 * outcomes and refusals. Start and Registered come from StackTest, and the logger records every
 * line it receives.
 */
using Xunit;

public class AccountTests : StackTest {
  [Fact]
  public void StartUpLogsToTheLoggerUntilUnInitialized() {
    Start();
    Assert.Contains(Logger.Lines, line => line.Level == 3 && line.Message.Contains("StackTest/1.0"));
    // A second InitializePjSip while the stack runs is refused with 70013.
    Assert.Equal(70013, SipUserAgentBase.InitializePjSip("again", 3, false, false, null));
    Assert.Equal(8, SipUserAgentBase.GetMaxAccounts());
    Assert.Equal(4, SipUserAgentBase.GetMaxCalls());
    TestAgent agent = Registered("100");

    Assert.Equal(0, SipUserAgentBase.UnInitializePjSip());
    Logger.Lines.Clear();
    // After UnInitializePjSip the stack can start again; the earlier account is gone, and because
    // this start passes a null logger, no lines reach the test logger.
    Assert.Equal(0, SipUserAgentBase.InitializePjSip("again", 6, true, false, null));
    Assert.False(agent.HasTransportAndAccount());
    Assert.Equal(0, agent.CreateAccount(Host, "*", 5060, "100", "secret"));
    Assert.Empty(Logger.Lines);
  }

  [Fact]
  public void ConfigureLoggingSetsLevelAndSipMessageLines() {
    Start(level: 4);
    TestAgent agent = Registered("100");
    Assert.Contains((3, "Registering sip:100@pbx.test"), Logger.Lines);
    // At level 3, no level 4 lines, such as the SIP message traces, come out.
    Assert.DoesNotContain(Logger.Lines, line => line.Level == 4);

    Assert.Equal(0, agent.ConfigureLogging(4, true, false));
    Assert.Contains((3, "Logging: level 4, SIP messages on, audio recording off"), Logger.Lines);
    agent.SetAccountRegistration(true);
    Assert.Contains((4, "TX REGISTER sip:pbx.test:5060 SIP/2.0"), Logger.Lines);
    Assert.Contains((4, "RX SIP/2.0 200 OK"), Logger.Lines);

    // Lines are cleared after each reconfiguration so only the following registration's output is
    // compared; at level 2, the level 3 "Registering" line is suppressed.
    agent.ConfigureLogging(3, true, false);
    Logger.Lines.Clear();
    agent.SetAccountRegistration(false);
    Assert.Equal(new[] { (3, "Unregistering sip:100@pbx.test") }, Logger.Lines);
    agent.ConfigureLogging(2, true, false);
    Logger.Lines.Clear();
    agent.SetAccountRegistration(true);
    Assert.Empty(Logger.Lines);
  }

  [Fact]
  public void AccountIsCreatedQueriedAndDestroyed() {
    Start();
    TestAgent first = Agent(), second = Agent();
    // -1 is the account id of an agent with no account.
    Assert.Equal(-1, first.GetAccountId());
    Assert.Equal(0, first.CreateAccount(Host, "*", 5060, "100", "secret"));
    Assert.Equal(0, second.CreateAccount(Host, "*", 5060, "200", "secret"));
    Assert.True(first.HasTransportAndAccount());
    Assert.Equal(0, first.GetAccountId());
    Assert.Equal(1, second.GetAccountId());

    Assert.Equal(0, first.DestroyAccount());
    Assert.False(first.HasTransportAndAccount());
    Assert.Equal(-1, first.GetAccountId());
    // Destroying an account that is already gone returns 70013.
    Assert.Equal(70013, first.DestroyAccount());
    TestAgent third = Agent();
    // The freed account id 0 is given again to the next account created.
    Assert.Equal(0, third.CreateAccount(Host, "*", 5060, "300", "secret"));
    Assert.Equal(0, third.GetAccountId());
  }

  [Fact]
  public void RegistrarAnswersThroughOnSipRegState() {
    Start();
    TestAgent agent = Agent(), anonymous = Agent();
    agent.CreateAccount(Host, "*", 5060, "100", "secret");
    anonymous.CreateAccount(Host, "*", 5060, "200", "");
    Assert.Equal(0, agent.SetAccountRegistration(true));
    Assert.Equal(0, agent.SetAccountRegistration(false));
    Assert.Equal(0, anonymous.SetAccountRegistration(true));
    Assert.Equal(new[] { new Registration(0, true, 0, 200, "OK"), new Registration(0, false, 0, 200, "OK") }, agent.Registrations);
    Assert.Equal(new Registration(1, false, 0, 401, "Unauthorized"), Assert.Single(anonymous.Registrations));
  }

  [Fact]
  public void AccountCallsOutOfOrderOrWithBadArgumentsAreRefused() {
    TestAgent agent = Agent();
    // Before Start, account calls return 70013.
    Assert.Equal(70013, agent.CreateAccount(Host, "*", 5060, "100", "secret"));
    Assert.Equal(70013, agent.SetAccountRegistration(true));
    Assert.Throws<ArgumentNullException>(() => SipUserAgentBase.InitializePjSip(null, 3, false, false, null));
    Start();
    Assert.Throws<ArgumentNullException>(() => agent.CreateAccount(Host, "*", 5060, "100", null));
    // An empty host or user is refused with 70004, while a null password throws instead.
    Assert.Equal(70004, agent.CreateAccount("", "*", 5060, "100", "secret"));
    Assert.Equal(70004, agent.CreateAccount(Host, "*", 5060, "", "secret"));
    Assert.Equal(0, agent.CreateAccount(Host, "*", 5060, "100", "secret"));
    // An agent holds one account, so a second CreateAccount on it returns 70013.
    Assert.Equal(70013, agent.CreateAccount(Host, "*", 5060, "101", "secret"));
    // Users 100 to 107 fill the 8 accounts that GetMaxAccounts reports, so the ninth is refused
    // with 70010.
    for (int user = 101; user < 108; user++) Assert.Equal(0, Agent().CreateAccount(Host, "*", 5060, user.ToString(), "secret"));
    Assert.Equal(70010, Agent().CreateAccount(Host, "*", 5060, "108", "secret"));
  }
}
