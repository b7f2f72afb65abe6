/*
 * Holds the copy of one call leg's RTP counters that GetRtpStatistics returns. The caller owns the
 * copy, and Dispose or the finalizer frees it once. Each counter getter makes a P/Invoke call on
 * that copy.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// RTP packet counts of one call leg, as GetRtpStatistics copies them; the caller owns the native
/// copy, which Dispose or the finalizer frees.
/// </summary>
public class SipRtpStatistics : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SipRtpStatistics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~SipRtpStatistics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete, and zeroing the handle under the lock, make any later
  /// Dispose or finalizer run a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SipUserAgentAdaptorPINVOKE.delete_SipRtpStatistics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The call tests show all four counters at 0 for a call id after that call has been hung up.
  /// </summary>
  public int _txPacketCount {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipRtpStatistics__txPacketCount_get(swigCPtr);
      return ret;
    }
  }

  public int _rxPacketCount {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipRtpStatistics__rxPacketCount_get(swigCPtr);
      return ret;
    }
  }

  public int _txPacketLostCount {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipRtpStatistics__txPacketLostCount_get(swigCPtr);
      return ret;
    }
  }

  public int _rxPacketLostCount {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipRtpStatistics__rxPacketLostCount_get(swigCPtr);
      return ret;
    }
  }
}
