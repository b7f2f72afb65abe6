/*
 * Bridges the engine's log output into managed code. The public constructor creates the native
 * logger and connects a director delegate only when a derived type overrides Log; native log calls
 * then come back through SwigDirectorMethodLog into that override. Without an override, the native
 * base implementation handles the lines. Dispose frees the native object once.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy over one native logger; a derived class overrides Log to receive the engine's log
/// lines through a SWIG director, otherwise the native base writes them to standard output.
/// </summary>
public class SipLoggerBase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SipLoggerBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SipLoggerBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SipLoggerBase() {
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
          SipUserAgentAdaptorPINVOKE.delete_SipLoggerBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void Log(int level, string message, int length) {
    // When a derived type overrides Log and calls base.Log, the explicit variant runs the native
    // base implementation directly instead of routing back through the director, which would call
    // the override again without end.
    if (SwigDerivedClassHasMethod("Log", swigMethodTypes0)) SipUserAgentAdaptorPINVOKE.SipLoggerBase_LogSwigExplicitSipLoggerBase(swigCPtr, level, message, length); else SipUserAgentAdaptorPINVOKE.SipLoggerBase_Log(swigCPtr, level, message, length);
  }

  public SipLoggerBase() : this(SipUserAgentAdaptorPINVOKE.new_SipLoggerBase(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// The delegate is stored in a field so the garbage collector does not reclaim it while native
  /// code still holds it; without an override the field stays null and null is passed.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Log", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSipLoggerBase_0(SwigDirectorMethodLog);
    SipUserAgentAdaptorPINVOKE.SipLoggerBase_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// GetMethod matches the exact parameter types (int, string, int); the result is true when the
  /// method found is declared on a type derived from SipLoggerBase, which means Log is overridden.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SipLoggerBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorMethodLog(int level, string message, int length) {
    Log(level, message, length);
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(int), typeof(string), typeof(int) };
  public delegate void SwigDelegateSipLoggerBase_0(int level, string message, int length);
  private SwigDelegateSipLoggerBase_0 swigDelegate0;
}
