/*
 * Checks the device list, the choice of capture and playback devices, and the audio device test on
 * a stack with one microphone at id 0 and one speaker at id 1. Every result read from a device
 * list or a test result is disposed by using.
 */
using Xunit;

public class AudioTests : StackTest {
  [Fact]
  public void DeviceListHoldsTheMicrophoneAndTheSpeaker() {
    TestAgent agent = Agent();
    // Before Start the list is empty rather than an error.
    using (SipAudioDeviceVector none = agent.GetAudioDevices(true)) Assert.Equal(0, none.Count);
    Start();
    using SipAudioDeviceVector devices = agent.GetAudioDevices(true);
    Assert.Equal(2, devices.Count);
    SipAudioDevice microphone = devices[0], speaker = devices[1];
    Assert.Equal(("Stand-in microphone", 0, 0, true, false, true),
                 (microphone.Name, microphone.PjSuaDeviceId, microphone.WmmeDeviceId, microphone.HasMicrophone, microphone.HasSpeaker, microphone.IsPluggedIn));
    Assert.Equal(("Stand-in speaker", 1, 1, false, true, true),
                 (speaker.Name, speaker.PjSuaDeviceId, speaker.WmmeDeviceId, speaker.HasMicrophone, speaker.HasSpeaker, speaker.IsPluggedIn));
    // An index past the end comes back as ArgumentOutOfRangeException naming "index", and so does
    // a negative index.
    Assert.Equal("index", Assert.Throws<ArgumentOutOfRangeException>(() => devices[2]).ParamName);
    Assert.Throws<ArgumentOutOfRangeException>(() => devices[-1]);
  }

  [Fact]
  public void DevicesAreSetOnlyToAMicrophoneAndASpeaker() {
    Start(headless: true);
    TestAgent agent = Agent();
    // Both ids read -99 until SetAudioDevices succeeds.
    Assert.Equal((-99, -99), (agent.GetAudioCaptureDeviceId(), agent.GetAudioPlaybackDeviceId()));
    // The capture id must be a microphone and the playback id a speaker; a refused pair leaves
    // both ids unchanged.
    Assert.Equal(70004, agent.SetAudioDevices(1, 0));
    Assert.Equal(70004, agent.SetAudioDevices(0, 2));
    Assert.Equal((-99, -99), (agent.GetAudioCaptureDeviceId(), agent.GetAudioPlaybackDeviceId()));
    Assert.Equal(0, agent.SetAudioDevices(0, 1));
    Assert.Equal((0, 1), (agent.GetAudioCaptureDeviceId(), agent.GetAudioPlaybackDeviceId()));

    // The chosen pair survives a stop and restart of the stack.
    SipUserAgentBase.UnInitializePjSip();
    Start();
    Assert.Equal((0, 1), (agent.GetAudioCaptureDeviceId(), agent.GetAudioPlaybackDeviceId()));
  }

  [Fact]
  public void AudioTestMeasuresBothDevicesOrRefusesAWrongPair() {
    Start();
    TestAgent agent = Agent();
    // A swapped pair is not measured: the result is invalid and its figures are zero.
    using (SipAudioTestResult refused = agent.RunAudioDeviceTest(1, 0)) {
      Assert.False(refused.IsValid);
      Assert.Equal((0u, 0u, 0u), (refused.RecordingStatistics.FrameCount, refused.PlaybackStatistics.AvgInterval, refused.RecordDriftPerSecond));
    }

    using SipAudioTestResult result = agent.RunAudioDeviceTest(0, 1);
    Assert.True(result.IsValid);
    SipAudioTestStat recording = result.RecordingStatistics, playback = result.PlaybackStatistics;
    foreach (SipAudioTestStat stat in new[] { recording, playback }) {
      Assert.InRange(stat.FrameCount, 15u, 25u);
      Assert.InRange(stat.AvgInterval, 19000u, 40000u);
      Assert.True(stat.MinInterval <= stat.AvgInterval && stat.AvgInterval <= stat.MaxInterval);
      Assert.True(stat.DevInterval <= stat.MaxInterval - stat.MinInterval);
    }
    // Each rate is frames x 160 samples over the measured time, that is 160 samples per average interval.
    double drift = Math.Abs(160e6 / recording.AvgInterval - 160e6 / playback.AvgInterval);
    // Worked example: average intervals of 20000 and 20100 microseconds give 8000 and about 7960.2
    // samples per second, so the drift must lie within 3 of 39.8.
    Assert.InRange(result.RecordDriftPerSecond, drift - 3, drift + 3);
  }
}
