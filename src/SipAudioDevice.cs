/*
 * Reads one entry of the native audio device list. Each property getter makes a P/Invoke call on
 * the wrapped pointer, so nothing is cached and every read reflects the native entry at that
 * moment. Instances come from the indexer of SipAudioDeviceVector.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// One item of a SipAudioDeviceVector; it points into the vector, holds no ownership and must not
/// outlive it.
/// </summary>
public class SipAudioDevice {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument is ignored: the wrapper has no Dispose or finalizer, so it never frees
  /// cPtr.
  /// </summary>
  internal SipAudioDevice(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public string Name {
    get {
      string ret = SipUserAgentAdaptorPINVOKE.SipAudioDevice_Name_get(swigCPtr);
      return ret;
    }
  }

  public int PjSuaDeviceId {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipAudioDevice_PjSuaDeviceId_get(swigCPtr);
      return ret;
    }
  }

  public int WmmeDeviceId {
    get {
      int ret = SipUserAgentAdaptorPINVOKE.SipAudioDevice_WmmeDeviceId_get(swigCPtr);
      return ret;
    }
  }

  public bool HasMicrophone {
    get {
      bool ret = SipUserAgentAdaptorPINVOKE.SipAudioDevice_HasMicrophone_get(swigCPtr);
      return ret;
    }
  }

  public bool HasSpeaker {
    get {
      bool ret = SipUserAgentAdaptorPINVOKE.SipAudioDevice_HasSpeaker_get(swigCPtr);
      return ret;
    }
  }

  public bool IsPluggedIn {
    get {
      bool ret = SipUserAgentAdaptorPINVOKE.SipAudioDevice_IsPluggedIn_get(swigCPtr);
      return ret;
    }
  }
}
