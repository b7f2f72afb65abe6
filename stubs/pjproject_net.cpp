// A plain stand-in for the native library pjproject_net: the C++ SIP user agent over the pjsua
// stack, with SWIG's C glue, that src/SipUserAgentAdaptorPINVOKE.cs calls. No registry serves it or
// pjsua, and a SIP stack with its sound devices and PBX would outgrow all its callers, so this file
// keeps only the state those calls imply: one stack per process, its accounts, a registrar and PBX
// that join the agents of this process, and two sound devices run by the machine's clock.
// Conventions: ../shared/standin.md. Build: g++ -shared -fPIC -o libpjproject_net.so pjproject_net.cpp
#include <chrono>
#include <cmath>
#include <cstdio>
#include <cstring>
#include <string>
#include <thread>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

enum { PJ_SUCCESS = 0, PJ_EINVAL = 70004, PJ_ETOOMANY = 70010, PJ_EINVALIDOP = 70013 };
enum { PJSUA_INVALID_ID = -1, PJSUA_SND_NULL_DEV = -99, PJSUA_MAX_ACC = 8, PJSUA_MAX_CALLS = 4 };
enum { INV_NULL, INV_CALLING, INV_INCOMING, INV_EARLY, INV_CONNECTING, INV_CONFIRMED, INV_DISCONNECTED };
enum { FRAME_USEC = 20000, SAMPLES_PER_FRAME = 160, AUDIO_TEST_USEC = 500000 };

// ---- SWIG's callbacks: pending exceptions and returned strings ----

typedef void (*ExceptionCallback)(const char* message);
typedef void (*ExceptionArgumentCallback)(const char* message, const char* paramName);
typedef char* (*StringCallback)(const char* text);

enum { ARGUMENT_EXCEPTION, ARGUMENT_NULL_EXCEPTION, ARGUMENT_OUT_OF_RANGE_EXCEPTION };
static ExceptionCallback exceptionCallbacks[11];
static ExceptionArgumentCallback argumentCallbacks[3];
static StringCallback stringCallback;

EXPORT void SWIGRegisterExceptionCallbacks_SipUserAgentAdaptor(ExceptionCallback application, ExceptionCallback arithmetic,
    ExceptionCallback divideByZero, ExceptionCallback indexOutOfRange, ExceptionCallback invalidCast,
    ExceptionCallback invalidOperation, ExceptionCallback io, ExceptionCallback nullReference,
    ExceptionCallback outOfMemory, ExceptionCallback overflow, ExceptionCallback system) {
  ExceptionCallback all[11] = { application, arithmetic, divideByZero, indexOutOfRange, invalidCast, invalidOperation,
                                io, nullReference, outOfMemory, overflow, system };
  std::memcpy(exceptionCallbacks, all, sizeof all);
}

EXPORT void SWIGRegisterExceptionArgumentCallbacks_SipUserAgentAdaptor(ExceptionArgumentCallback argument,
    ExceptionArgumentCallback argumentNull, ExceptionArgumentCallback argumentOutOfRange) {
  argumentCallbacks[ARGUMENT_EXCEPTION] = argument;
  argumentCallbacks[ARGUMENT_NULL_EXCEPTION] = argumentNull;
  argumentCallbacks[ARGUMENT_OUT_OF_RANGE_EXCEPTION] = argumentOutOfRange;
}

EXPORT void SWIGRegisterStringCallback_SipUserAgentAdaptor(StringCallback callback) {
  stringCallback = callback;
}

static void raiseArgument(int kind, const char* message, const char* paramName) {
  argumentCallbacks[kind](message, paramName);
}

// The managed caller frees what a string export returns, so it is made by the runtime's callback.
static char* managedString(const std::string& text) {
  return stringCallback(text.c_str());
}

// ---- The value types that the managed proxies read ----

struct SipRegistrationState {
  int AccountId; bool IsRegistered; int ErrorCode; int SipStatusCode; std::string SipStatusText;
};

struct SipIncomingCallInfo {
  int AccountId; int CallId; bool IsAutoAnswer;
  std::string SipCallId, UciCallId, AssertedIdentity, AlertInfoHeader;
};

struct SipCallInfo {
  int AccountId; int CallId; int CallInviteState; int SipStatusCode; std::string SipStatusText;
  std::string SipCallId, AssertedIdentity; int AsteriskHangupCause; std::string AsteriskHangupCauseText;
};

struct SipRtpStatistics {
  int _txPacketCount, _rxPacketCount, _txPacketLostCount, _rxPacketLostCount;
};

struct SipAudioDevice {
  std::string Name; int PjSuaDeviceId; int WmmeDeviceId; bool HasMicrophone, HasSpeaker, IsPluggedIn;
};

struct SipAudioTestStat {
  unsigned FrameCount, MinInterval, MaxInterval, AvgInterval, DevInterval, MaxBurst;
};

struct SipAudioTestResult {
  bool IsValid; SipAudioTestStat RecordingStatistics, PlaybackStatistics; unsigned RecordDriftPerSecond;
};

typedef std::vector<SipAudioDevice> SipAudioDeviceVector;

#define GETTER(Type, Member, Result) \
  EXPORT Result CSharp_##Type##_##Member##_get(Type* self) { return self->Member; }
#define STRING_GETTER(Type, Member) \
  EXPORT char* CSharp_##Type##_##Member##_get(Type* self) { return managedString(self->Member); }

GETTER(SipRegistrationState, AccountId, int)
GETTER(SipRegistrationState, IsRegistered, unsigned)
GETTER(SipRegistrationState, ErrorCode, int)
GETTER(SipRegistrationState, SipStatusCode, int)
STRING_GETTER(SipRegistrationState, SipStatusText)

GETTER(SipIncomingCallInfo, AccountId, int)
GETTER(SipIncomingCallInfo, CallId, int)
GETTER(SipIncomingCallInfo, IsAutoAnswer, unsigned)
STRING_GETTER(SipIncomingCallInfo, SipCallId)
STRING_GETTER(SipIncomingCallInfo, UciCallId)
STRING_GETTER(SipIncomingCallInfo, AssertedIdentity)
STRING_GETTER(SipIncomingCallInfo, AlertInfoHeader)

GETTER(SipCallInfo, AccountId, int)
GETTER(SipCallInfo, CallId, int)
GETTER(SipCallInfo, CallInviteState, int)
GETTER(SipCallInfo, SipStatusCode, int)
STRING_GETTER(SipCallInfo, SipStatusText)
STRING_GETTER(SipCallInfo, SipCallId)
STRING_GETTER(SipCallInfo, AssertedIdentity)
GETTER(SipCallInfo, AsteriskHangupCause, int)
STRING_GETTER(SipCallInfo, AsteriskHangupCauseText)

GETTER(SipRtpStatistics, _txPacketCount, int)
GETTER(SipRtpStatistics, _rxPacketCount, int)
GETTER(SipRtpStatistics, _txPacketLostCount, int)
GETTER(SipRtpStatistics, _rxPacketLostCount, int)
EXPORT void CSharp_delete_SipRtpStatistics(SipRtpStatistics* self) { delete self; }

STRING_GETTER(SipAudioDevice, Name)
GETTER(SipAudioDevice, PjSuaDeviceId, int)
GETTER(SipAudioDevice, WmmeDeviceId, int)
GETTER(SipAudioDevice, HasMicrophone, unsigned)
GETTER(SipAudioDevice, HasSpeaker, unsigned)
GETTER(SipAudioDevice, IsPluggedIn, unsigned)

GETTER(SipAudioTestStat, FrameCount, unsigned)
GETTER(SipAudioTestStat, MinInterval, unsigned)
GETTER(SipAudioTestStat, MaxInterval, unsigned)
GETTER(SipAudioTestStat, AvgInterval, unsigned)
GETTER(SipAudioTestStat, DevInterval, unsigned)
GETTER(SipAudioTestStat, MaxBurst, unsigned)

GETTER(SipAudioTestResult, IsValid, unsigned)
GETTER(SipAudioTestResult, RecordDriftPerSecond, unsigned)
EXPORT SipAudioTestStat* CSharp_SipAudioTestResult_RecordingStatistics_get(SipAudioTestResult* self) { return &self->RecordingStatistics; }
EXPORT SipAudioTestStat* CSharp_SipAudioTestResult_PlaybackStatistics_get(SipAudioTestResult* self) { return &self->PlaybackStatistics; }
EXPORT void CSharp_delete_SipAudioTestResult(SipAudioTestResult* self) { delete self; }

EXPORT unsigned CSharp_SipAudioDeviceVector_size(SipAudioDeviceVector* self) { return (unsigned)self->size(); }

EXPORT SipAudioDevice* CSharp_SipAudioDeviceVector_getitem(SipAudioDeviceVector* self, int index) {
  if (index < 0 || index >= (int)self->size()) {
    raiseArgument(ARGUMENT_OUT_OF_RANGE_EXCEPTION, "index out of range", "index");
    return 0;
  }
  return &(*self)[index];
}

EXPORT void CSharp_delete_SipAudioDeviceVector(SipAudioDeviceVector* self) { delete self; }

// ---- The logger, with its director ----

class SipLoggerBase {
public:
  virtual ~SipLoggerBase() {}
  virtual void Log(int, const char* message, int length) {
    std::printf("%.*s\n", length, message ? message : "");
    std::fflush(stdout);
  }
};

class SwigDirector_SipLoggerBase : public SipLoggerBase {
public:
  typedef void (*LogCallback)(int level, const char* message, int length);
  LogCallback log = 0;
  void Log(int level, const char* message, int length) override {
    if (log) log(level, message, length); else SipLoggerBase::Log(level, message, length);
  }
};

EXPORT void* CSharp_new_SipLoggerBase() { return new SwigDirector_SipLoggerBase(); }
EXPORT void CSharp_delete_SipLoggerBase(SipLoggerBase* self) { delete self; }
EXPORT void CSharp_SipLoggerBase_Log(SipLoggerBase* self, int level, const char* message, int length) {
  self->Log(level, message, length);
}
EXPORT void CSharp_SipLoggerBase_LogSwigExplicitSipLoggerBase(SipLoggerBase* self, int level, const char* message, int length) {
  self->SipLoggerBase::Log(level, message, length);
}
EXPORT void CSharp_SipLoggerBase_director_connect(SwigDirector_SipLoggerBase* self, SwigDirector_SipLoggerBase::LogCallback log) {
  self->log = log;
}

// ---- The user agent, with its director ----

class SipUserAgentBase {
public:
  virtual ~SipUserAgentBase();
  virtual void OnSipRegState(const SipRegistrationState&) {}
  virtual void OnSipIncomingCall(const SipIncomingCallInfo&) {}
  virtual void OnSipCallState(const SipCallInfo&) {}
};

class SwigDirector_SipUserAgentBase : public SipUserAgentBase {
public:
  typedef void (*Callback)(void* argument);
  Callback regState = 0, incomingCall = 0, callState = 0;
  void OnSipRegState(const SipRegistrationState& state) override {
    if (regState) regState((void*)&state); else SipUserAgentBase::OnSipRegState(state);
  }
  void OnSipIncomingCall(const SipIncomingCallInfo& info) override {
    if (incomingCall) incomingCall((void*)&info); else SipUserAgentBase::OnSipIncomingCall(info);
  }
  void OnSipCallState(const SipCallInfo& info) override {
    if (callState) callState((void*)&info); else SipUserAgentBase::OnSipCallState(info);
  }
};

// ---- The stack: one per process, as pjsua is ----

struct Account {
  bool used = false; SipUserAgentBase* agent = 0;
  std::string host, realm, user, password; int port = 0; bool registered = false;
};

struct Call {
  bool used = false; unsigned serial = 0; int account = -1; SipUserAgentBase* agent = 0;
  int peer = -1; bool incoming = false; int state = INV_NULL; bool muted = false;
  std::string sipCallId, remote;
  long long mediaUsec = 0, mediaSince = -1; // media sent so far, and when the current stretch began
};

static bool started;
static int logLevel;
static bool logSipMessages;
static SipLoggerBase* sipLogger;
static int captureDevice = PJSUA_SND_NULL_DEV, playbackDevice = PJSUA_SND_NULL_DEV;
static SipAudioDeviceVector devices;
static Account accounts[PJSUA_MAX_ACC];
static Call calls[PJSUA_MAX_CALLS];
static unsigned callSerial;

static long long nowUsec() {
  return std::chrono::duration_cast<std::chrono::microseconds>(std::chrono::steady_clock::now().time_since_epoch()).count();
}

static void logLine(int level, const std::string& line) {
  if (started && sipLogger && level <= logLevel) sipLogger->Log(level, line.c_str(), (int)line.size());
}

// The first line of a SIP message that an action stands for: TX for what an agent sends, RX for what
// the registrar or the PBX answers.
static void logSipMessage(const std::string& firstLine) {
  if (logSipMessages) logLine(4, firstLine);
}

static const char* statusText(int code) {
  switch (code) {
    case 180: return "Ringing";
    case 200: return "OK";
    case 401: return "Unauthorized";
    case 404: return "Not Found";
    case 408: return "Request Timeout";
    case 480: return "Temporarily Unavailable";
    case 486: return "Busy Here";
    case 487: return "Request Terminated";
    case 603: return "Decline";
    default: return "";
  }
}

static std::string statusLine(int code) {
  return "SIP/2.0 " + std::to_string(code) + " " + statusText(code);
}

static int accountOf(const void* agent) {
  for (int id = 0; id < PJSUA_MAX_ACC; id++)
    if (accounts[id].used && accounts[id].agent == agent) return id;
  return PJSUA_INVALID_ID;
}

static std::string accountUri(const Account& account) {
  return "sip:" + account.user + "@" + account.host;
}

SipUserAgentBase::~SipUserAgentBase() {
  int id = accountOf(this);
  if (id >= 0) accounts[id] = Account();
  for (Call& call : calls)
    if (call.agent == this) call.agent = 0;
}

EXPORT void* CSharp_new_SipUserAgentBase() { return new SwigDirector_SipUserAgentBase(); }
EXPORT void CSharp_delete_SipUserAgentBase(SipUserAgentBase* self) { delete self; }
EXPORT void CSharp_SipUserAgentBase_director_connect(SwigDirector_SipUserAgentBase* self, SwigDirector_SipUserAgentBase::Callback regState,
    SwigDirector_SipUserAgentBase::Callback incomingCall, SwigDirector_SipUserAgentBase::Callback callState) {
  self->regState = regState;
  self->incomingCall = incomingCall;
  self->callState = callState;
}

EXPORT void CSharp_SipUserAgentBase_OnSipRegState(SipUserAgentBase* self, SipRegistrationState* state) { self->OnSipRegState(*state); }
EXPORT void CSharp_SipUserAgentBase_OnSipRegStateSwigExplicitSipUserAgentBase(SipUserAgentBase* self, SipRegistrationState* state) {
  self->SipUserAgentBase::OnSipRegState(*state);
}
EXPORT void CSharp_SipUserAgentBase_OnSipIncomingCall(SipUserAgentBase* self, SipIncomingCallInfo* info) { self->OnSipIncomingCall(*info); }
EXPORT void CSharp_SipUserAgentBase_OnSipIncomingCallSwigExplicitSipUserAgentBase(SipUserAgentBase* self, SipIncomingCallInfo* info) {
  self->SipUserAgentBase::OnSipIncomingCall(*info);
}
EXPORT void CSharp_SipUserAgentBase_OnSipCallState(SipUserAgentBase* self, SipCallInfo* info) { self->OnSipCallState(*info); }
EXPORT void CSharp_SipUserAgentBase_OnSipCallStateSwigExplicitSipUserAgentBase(SipUserAgentBase* self, SipCallInfo* info) {
  self->SipUserAgentBase::OnSipCallState(*info);
}

// ---- Start-up, logging, accounts and registration ----

static void scanAudioDevices() {
  devices = { { "Stand-in microphone", 0, 0, true, false, true }, { "Stand-in speaker", 1, 1, false, true, true } };
}

EXPORT int CSharp_SipUserAgentBase_InitializePjSip(const char* userAgentName, int pjLogLevel, unsigned logSip,
    unsigned isHeadlessClient, SipLoggerBase* logger) {
  if (!userAgentName) { raiseArgument(ARGUMENT_NULL_EXCEPTION, "null string", 0); return 0; }
  if (started) return PJ_EINVALIDOP;
  started = true;
  logLevel = pjLogLevel;
  logSipMessages = logSip;
  sipLogger = logger;
  scanAudioDevices();
  captureDevice = isHeadlessClient ? PJSUA_SND_NULL_DEV : 0;
  playbackDevice = isHeadlessClient ? PJSUA_SND_NULL_DEV : 1;
  logLine(3, std::string("pjsua started, user agent ") + userAgentName);
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_UnInitializePjSip() {
  logLine(3, "pjsua shutting down");
  for (Account& account : accounts) account = Account();
  for (Call& call : calls) call = Call();
  started = false;
  sipLogger = 0;
  devices.clear();
  captureDevice = playbackDevice = PJSUA_SND_NULL_DEV;
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_GetMaxAccounts() { return PJSUA_MAX_ACC; }
EXPORT int CSharp_SipUserAgentBase_GetMaxCalls() { return PJSUA_MAX_CALLS; }

EXPORT int CSharp_SipUserAgentBase_ConfigureLogging(SipUserAgentBase*, int pjLogLevel, unsigned logSip, unsigned recordAudio) {
  logLevel = pjLogLevel;
  logSipMessages = logSip;
  logLine(3, "Logging: level " + std::to_string(pjLogLevel) + ", SIP messages " + (logSip ? "on" : "off") +
             ", audio recording " + (recordAudio ? "on" : "off"));
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_CreateAccount(SipUserAgentBase* self, const char* host, const char* sipRealm, int sipPort,
    const char* sipUserId, const char* sipPassword) {
  if (!host || !sipRealm || !sipUserId || !sipPassword) { raiseArgument(ARGUMENT_NULL_EXCEPTION, "null string", 0); return 0; }
  if (!started || accountOf(self) >= 0) return PJ_EINVALIDOP;
  if (!*host || !*sipUserId) return PJ_EINVAL;
  int id = 0;
  while (id < PJSUA_MAX_ACC && accounts[id].used) id++;
  if (id == PJSUA_MAX_ACC) return PJ_ETOOMANY;
  Account& account = accounts[id];
  account.used = true;
  account.agent = self;
  account.host = host;
  account.realm = sipRealm;
  account.port = sipPort;
  account.user = sipUserId;
  account.password = sipPassword;
  logLine(3, "Account " + accountUri(account) + ":" + std::to_string(sipPort) + " added with id " + std::to_string(id));
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_GetAccountId(SipUserAgentBase* self) { return accountOf(self); }
EXPORT unsigned CSharp_SipUserAgentBase_HasTransportAndAccount(SipUserAgentBase* self) { return accountOf(self) >= 0; }

EXPORT int CSharp_SipUserAgentBase_DestroyAccount(SipUserAgentBase* self) {
  int id = accountOf(self);
  if (id < 0) return PJ_EINVALIDOP;
  logLine(3, "Account " + accountUri(accounts[id]) + " with id " + std::to_string(id) + " deleted");
  accounts[id] = Account();
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_SetAccountRegistration(SipUserAgentBase* self, unsigned registerAccount) {
  int id = accountOf(self);
  if (id < 0) return PJ_EINVALIDOP;
  Account& account = accounts[id];
  SipRegistrationState state = { id, false, PJ_SUCCESS, 200, "OK" };
  if (registerAccount && account.password.empty()) {
    state.SipStatusCode = 401;
    state.SipStatusText = statusText(401);
  } else {
    state.IsRegistered = registerAccount;
  }
  account.registered = state.IsRegistered;
  logLine(3, std::string(registerAccount ? "Registering " : "Unregistering ") + accountUri(account));
  logSipMessage("TX REGISTER sip:" + account.host + ":" + std::to_string(account.port) + " SIP/2.0");
  logSipMessage("RX " + statusLine(state.SipStatusCode));
  self->OnSipRegState(state);
  return PJ_SUCCESS;
}

// ---- Calls: the stand-in's PBX joins the agents of this process ----

// Each handler may call back in and end or start calls, so a leg is looked up again by id and serial
// after every callback.
static bool alive(int id, unsigned serial) {
  return id >= 0 && id < PJSUA_MAX_CALLS && calls[id].used && calls[id].serial == serial;
}

static bool known(int id) {
  return id >= 0 && id < PJSUA_MAX_CALLS && calls[id].used;
}

static int freeCallId() {
  for (int id = 0; id < PJSUA_MAX_CALLS; id++)
    if (!calls[id].used) return id;
  return PJSUA_INVALID_ID;
}

static void pauseMedia(Call& call) {
  if (call.mediaSince >= 0) call.mediaUsec += nowUsec() - call.mediaSince;
  call.mediaSince = -1;
}

static void resumeMedia(Call& call) {
  if (call.state == INV_CONFIRMED && !call.muted && call.mediaSince < 0) call.mediaSince = nowUsec();
}

static int framesSent(const Call& call) {
  return (int)((call.mediaUsec + (call.mediaSince >= 0 ? nowUsec() - call.mediaSince : 0)) / FRAME_USEC);
}

static SipCallInfo callInfo(int id, int code) {
  const Call& call = calls[id];
  SipCallInfo info = { call.account, id, call.state, code, statusText(code), call.sipCallId, call.remote, 0, "" };
  if (call.state == INV_DISCONNECTED) {
    switch (code) {
      case 404: info.AsteriskHangupCause = 1; info.AsteriskHangupCauseText = "Unallocated (unassigned) number"; break;
      case 486: info.AsteriskHangupCause = 17; info.AsteriskHangupCauseText = "User busy"; break;
      case 603: info.AsteriskHangupCause = 21; info.AsteriskHangupCauseText = "Call Rejected"; break;
      default: info.AsteriskHangupCause = 16; info.AsteriskHangupCauseText = "Normal Clearing"; break;
    }
  }
  return info;
}

static void notify(SipUserAgentBase* agent, const SipCallInfo& info) {
  if (agent) agent->OnSipCallState(info);
}

// Ends both legs of a call with one status, frees their ids, and only then tells their agents.
static void disconnect(int id, int code) {
  int legs[2] = { id, calls[id].peer };
  SipCallInfo infos[2];
  SipUserAgentBase* agents[2];
  int count = 0;
  for (int leg : legs) {
    if (!known(leg)) continue;
    pauseMedia(calls[leg]);
    calls[leg].state = INV_DISCONNECTED;
    infos[count] = callInfo(leg, code);
    agents[count++] = calls[leg].agent;
    calls[leg] = Call();
  }
  for (int i = 0; i < count; i++) notify(agents[i], infos[i]);
}

EXPORT int CSharp_SipUserAgentBase_PlaceCall(SipUserAgentBase* self, const char* phoneNumber) {
  if (!phoneNumber) { raiseArgument(ARGUMENT_NULL_EXCEPTION, "null string", 0); return 0; }
  int account = accountOf(self), id = freeCallId();
  if (account < 0 || !*phoneNumber || id < 0) return PJSUA_INVALID_ID;
  const Account& from = accounts[account];
  std::string host = from.host, caller = accountUri(from), uri = "sip:" + std::string(phoneNumber) + "@" + host;
  Call& call = calls[id];
  call = Call();
  call.used = true;
  call.serial = ++callSerial;
  call.account = account;
  call.agent = self;
  call.state = INV_CALLING;
  call.remote = uri;
  call.sipCallId = std::to_string(nowUsec()) + "." + std::to_string(call.serial) + "@" + host;
  unsigned serial = call.serial;
  logLine(3, "Making call " + std::to_string(id) + " to " + uri);
  logSipMessage("TX INVITE " + uri + " SIP/2.0");
  notify(self, callInfo(id, 0));
  if (!alive(id, serial)) return id;

  int callee = PJSUA_INVALID_ID;
  for (int i = 0; i < PJSUA_MAX_ACC && callee < 0; i++)
    if (accounts[i].used && accounts[i].registered && accounts[i].user == phoneNumber && accounts[i].host == host) callee = i;
  int leg = callee < 0 ? PJSUA_INVALID_ID : freeCallId();
  if (leg < 0) {
    int code = callee < 0 ? 404 : 486;
    logSipMessage("RX " + statusLine(code));
    disconnect(id, code);
    return id;
  }
  Call& incoming = calls[leg];
  incoming = Call();
  incoming.used = true;
  incoming.serial = ++callSerial;
  incoming.account = callee;
  incoming.agent = accounts[callee].agent;
  incoming.peer = id;
  incoming.incoming = true;
  incoming.state = INV_EARLY;
  incoming.remote = caller;
  incoming.sipCallId = calls[id].sipCallId;
  unsigned legSerial = incoming.serial;
  calls[id].peer = leg;
  calls[id].state = INV_EARLY;
  logSipMessage("TX " + statusLine(180));
  notify(self, callInfo(id, 180));
  if (!alive(leg, legSerial)) return id;

  SipIncomingCallInfo info = { callee, leg, false, calls[leg].sipCallId, "", caller, "" };
  logLine(3, "Incoming call " + std::to_string(leg) + " from " + caller);
  if (calls[leg].agent) calls[leg].agent->OnSipIncomingCall(info);
  return id;
}

EXPORT int CSharp_SipUserAgentBase_AnswerCall(SipUserAgentBase*, int callId) {
  if (!known(callId) || !calls[callId].incoming || calls[callId].state == INV_CONFIRMED) return PJ_EINVAL;
  int peer = calls[callId].peer;
  for (int leg : { callId, peer }) {
    calls[leg].state = INV_CONFIRMED;
    resumeMedia(calls[leg]);
  }
  logLine(3, "Answering call " + std::to_string(callId));
  logSipMessage("TX " + statusLine(200));
  SipCallInfo answered = callInfo(callId, 200), caller = callInfo(peer, 200);
  SipUserAgentBase* callerAgent = calls[peer].agent;
  unsigned callerSerial = calls[peer].serial;
  notify(calls[callId].agent, answered);
  if (alive(peer, callerSerial)) notify(callerAgent, caller);
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_HangupCall(SipUserAgentBase*, int callId, int reason) {
  if (!known(callId)) return PJ_EINVAL;
  const Call& call = calls[callId];
  bool answered = call.state == INV_CONFIRMED;
  int code = reason != 0 ? reason : answered ? 200 : call.incoming ? 603 : 487;
  logLine(3, "Hanging up call " + std::to_string(callId) + " with " + std::to_string(code));
  if (answered) logSipMessage("TX BYE " + call.remote + " SIP/2.0");
  else if (call.incoming) logSipMessage("TX " + statusLine(code));
  else logSipMessage("TX CANCEL " + call.remote + " SIP/2.0");
  disconnect(callId, code);
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_DialDtmf(SipUserAgentBase*, int callId, const char* digits) {
  if (!digits) { raiseArgument(ARGUMENT_NULL_EXCEPTION, "null string", 0); return 0; }
  if (!known(callId) || calls[callId].state != INV_CONFIRMED) return PJ_EINVALIDOP;
  for (const char* digit = digits; *digit; digit++)
    if (!std::strchr("0123456789*#ABCD", *digit)) return PJ_EINVAL;
  logLine(3, "Call " + std::to_string(callId) + ": sending DTMF digits " + digits);
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_SetMute(SipUserAgentBase*, int callId, unsigned mute) {
  if (!known(callId)) return PJ_EINVAL;
  Call& call = calls[callId];
  call.muted = mute;
  if (mute) pauseMedia(call); else resumeMedia(call);
  logLine(3, "Call " + std::to_string(callId) + (mute ? " muted" : " unmuted"));
  return PJ_SUCCESS;
}

EXPORT int CSharp_SipUserAgentBase_Play2ndCallNotification(SipUserAgentBase*, int call_id) {
  if (!known(call_id) || calls[call_id].state != INV_CONFIRMED) return PJ_EINVAL;
  logLine(3, "Call " + std::to_string(call_id) + ": playing second call notification");
  return PJ_SUCCESS;
}

// Media runs at one packet per 20 ms frame while a leg is confirmed and not muted, over loopback.
EXPORT SipRtpStatistics* CSharp_SipUserAgentBase_GetRtpStatistics(SipUserAgentBase*, int* call_id) {
  if (!call_id) { raiseArgument(ARGUMENT_NULL_EXCEPTION, "Attempt to dereference null pjsua_call_id", 0); return 0; }
  SipRtpStatistics* statistics = new SipRtpStatistics();
  if (known(*call_id)) {
    const Call& call = calls[*call_id];
    statistics->_txPacketCount = framesSent(call);
    if (known(call.peer)) statistics->_rxPacketCount = framesSent(calls[call.peer]);
  }
  return statistics;
}

// ---- Audio devices and the audio device test ----

static bool usablePair(int recDevice, int playDevice) {
  int count = (int)devices.size();
  return recDevice >= 0 && recDevice < count && devices[recDevice].HasMicrophone &&
         playDevice >= 0 && playDevice < count && devices[playDevice].HasSpeaker;
}

EXPORT SipAudioDeviceVector* CSharp_SipUserAgentBase_GetAudioDevices(SipUserAgentBase*, unsigned refresh) {
  if (refresh && started) scanAudioDevices();
  return new SipAudioDeviceVector(devices);
}

EXPORT int CSharp_SipUserAgentBase_GetAudioCaptureDeviceId(SipUserAgentBase*) { return captureDevice; }
EXPORT int CSharp_SipUserAgentBase_GetAudioPlaybackDeviceId(SipUserAgentBase*) { return playbackDevice; }

EXPORT int CSharp_SipUserAgentBase_SetAudioDevices(SipUserAgentBase*, int recDevice, int playDevice) {
  if (!usablePair(recDevice, playDevice)) return PJ_EINVAL;
  captureDevice = recDevice;
  playbackDevice = playDevice;
  logLine(3, "Sound devices set: capture " + std::to_string(recDevice) + ", playback " + std::to_string(playDevice));
  return PJ_SUCCESS;
}

// Runs a device's clock for about half a second, one frame at a time, and measures when each frame
// really came; rate is the sample rate that the device reached.
static SipAudioTestStat runDeviceClock(double& rate) {
  using namespace std::chrono;
  steady_clock::time_point start = steady_clock::now(), last = start;
  std::vector<double> intervals;
  while (last - start < microseconds(AUDIO_TEST_USEC)) {
    std::this_thread::sleep_until(start + microseconds(FRAME_USEC * (long long)(intervals.size() + 1)));
    steady_clock::time_point now = steady_clock::now();
    intervals.push_back((double)duration_cast<microseconds>(now - last).count());
    last = now;
  }
  double sum = 0, squares = 0, least = intervals[0], most = intervals[0];
  unsigned burst = 0, maxBurst = 0;
  for (double interval : intervals) {
    sum += interval;
    least = std::fmin(least, interval);
    most = std::fmax(most, interval);
    burst = interval < FRAME_USEC / 2 ? burst + 1 : 0;
    if (burst > maxBurst) maxBurst = burst;
  }
  double average = sum / intervals.size();
  for (double interval : intervals) squares += (interval - average) * (interval - average);
  rate = intervals.size() * SAMPLES_PER_FRAME / duration<double>(last - start).count();
  return { (unsigned)intervals.size(), (unsigned)least, (unsigned)most, (unsigned)std::lround(average),
           (unsigned)std::lround(std::sqrt(squares / intervals.size())), maxBurst };
}

EXPORT SipAudioTestResult* CSharp_SipUserAgentBase_RunAudioDeviceTest(SipUserAgentBase*, int recDevice, int playDevice) {
  SipAudioTestResult* result = new SipAudioTestResult();
  if (!usablePair(recDevice, playDevice)) return result;
  logLine(3, "Testing sound devices: capture " + std::to_string(recDevice) + ", playback " + std::to_string(playDevice));
  double recordingRate, playbackRate;
  result->IsValid = true;
  result->RecordingStatistics = runDeviceClock(recordingRate);
  result->PlaybackStatistics = runDeviceClock(playbackRate);
  result->RecordDriftPerSecond = (unsigned)std::lround(std::fabs(recordingRate - playbackRate));
  return result;
}
