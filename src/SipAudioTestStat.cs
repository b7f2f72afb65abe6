using System;
using System.Runtime.InteropServices;

/// <summary>
/// Frame timing of one direction of an audio device test; it points into its SipAudioTestResult,
/// holds no ownership and must not outlive it. Intervals are in microseconds.
/// </summary>
public class SipAudioTestStat {
  private HandleRef swigCPtr;

  internal SipAudioTestStat(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public uint FrameCount {
    get {
      uint ret = SipUserAgentAdaptorPINVOKE.SipAudioTestStat_FrameCount_get(swigCPtr);
      return ret;
    }
  }

  public uint MinInterval {
    get {
      uint ret = SipUserAgentAdaptorPINVOKE.SipAudioTestStat_MinInterval_get(swigCPtr);
      return ret;
    }
  }

  public uint MaxInterval {
    get {
      uint ret = SipUserAgentAdaptorPINVOKE.SipAudioTestStat_MaxInterval_get(swigCPtr);
      return ret;
    }
  }

  public uint AvgInterval {
    get {
      uint ret = SipUserAgentAdaptorPINVOKE.SipAudioTestStat_AvgInterval_get(swigCPtr);
      return ret;
    }
  }

  public uint DevInterval {
    get {
      uint ret = SipUserAgentAdaptorPINVOKE.SipAudioTestStat_DevInterval_get(swigCPtr);
      return ret;
    }
  }

  public uint MaxBurst {
    get {
      uint ret = SipUserAgentAdaptorPINVOKE.SipAudioTestStat_MaxBurst_get(swigCPtr);
      return ret;
    }
  }
}
