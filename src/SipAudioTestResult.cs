/*
 * Wraps the native result of RunAudioDeviceTest. It exposes a validity flag, the record drift and
 * one timing record for each direction. The two statistics getters hand out non-owning
 * SipAudioTestStat wrappers over memory inside this result. Because those wrappers do not own
 * their memory, the result must stay undisposed while they are read.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Outcome of RunAudioDeviceTest; the caller owns the native result, which Dispose or the finalizer
/// frees. The statistics it hands out point into it and must not outlive it.
/// </summary>
public class SipAudioTestResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SipAudioTestResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~SipAudioTestResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make a second Dispose, or the finalizer after Dispose, do
  /// nothing; swigCMemOwn is cleared before the delete so the native object is freed at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SipUserAgentAdaptorPINVOKE.delete_SipAudioTestResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool IsValid {
    get {
      bool ret = SipUserAgentAdaptorPINVOKE.SipAudioTestResult_IsValid_get(swigCPtr);
      return ret;
    }
  }

  public SipAudioTestStat RecordingStatistics {
    get {
      IntPtr cPtr = SipUserAgentAdaptorPINVOKE.SipAudioTestResult_RecordingStatistics_get(swigCPtr);
      // The result is null only when the native pointer is zero; the wrapper is built with
      // ownership false because the memory belongs to this result.
      SipAudioTestStat ret = (cPtr == IntPtr.Zero) ? null : new SipAudioTestStat(cPtr, false);
      return ret;
    }
  }

  public SipAudioTestStat PlaybackStatistics {
    get {
      IntPtr cPtr = SipUserAgentAdaptorPINVOKE.SipAudioTestResult_PlaybackStatistics_get(swigCPtr);
      SipAudioTestStat ret = (cPtr == IntPtr.Zero) ? null : new SipAudioTestStat(cPtr, false);
      return ret;
    }
  }

  /// <summary>
  /// In the audio tests this lies within 3 of the difference between the two directions' sample
  /// rates, where each rate is 160e6 divided by the average interval.
  /// </summary>
  public uint RecordDriftPerSecond {
    get {
      uint ret = SipUserAgentAdaptorPINVOKE.SipAudioTestResult_RecordDriftPerSecond_get(swigCPtr);
      return ret;
    }
  }
}
