using System;
using System.Runtime.InteropServices;

/// <summary>
/// The list of audio devices that GetAudioDevices copies; the caller owns it, and Dispose or the
/// finalizer frees it. Its items point into it and must not outlive it.
/// </summary>
public class SipAudioDeviceVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SipAudioDeviceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~SipAudioDeviceVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SipUserAgentAdaptorPINVOKE.delete_SipAudioDeviceVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      return (int)SipUserAgentAdaptorPINVOKE.SipAudioDeviceVector_size(swigCPtr);
    }
  }

  /// <summary>
  /// An index outside the list comes back from the native side as a pending
  /// ArgumentOutOfRangeException.
  /// </summary>
  public SipAudioDevice this[int index] {
    get {
      SipAudioDevice ret = new SipAudioDevice(SipUserAgentAdaptorPINVOKE.SipAudioDeviceVector_getitem(swigCPtr, index), false);
      if (SipUserAgentAdaptorPINVOKE.SWIGPendingException.Pending) throw SipUserAgentAdaptorPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
