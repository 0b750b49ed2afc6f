using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Linq;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Desktop.AddIns;

namespace AddWPSServerAddin.Internal {
  /// <summary>
  /// An Add-In host startup object which can handle multiple hooks.
  /// </summary>
	[DebuggerNonUserCode]
	[StartupObjectAttribute]
  public sealed class AddInStartupObject : AddInEntryPoint {
    /// <summary>
    /// Static, so the first instance becomes the shared host. Later instances only add their hooks
    /// to it.
    /// </summary>
    private static AddInStartupObject _sAddInHostManager; //The add-in host startup object singleton instance.
    private List<object> m_addinHooks = null;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public AddInStartupObject() { 
    }

    #region AddInEntryPoint Members
		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
    protected override bool Initialize(object hook) {
      // Only the first call returns true. Later hooks go into the first instance's list, and a
      // hook already in it is not added again.
      bool firstHook = _sAddInHostManager == null;
      if (firstHook) {
        _sAddInHostManager = this;
        m_addinHooks = new List<object>();
        m_addinHooks.Add(hook); //add the first hook
      } else {
        if (!_sAddInHostManager.m_addinHooks.Contains(hook))
          _sAddInHostManager.m_addinHooks.Add(hook); //add this hook to the host
      }
     
      return firstHook; //Only initialize once for the first hook
    }

		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
    protected override void Shutdown() {
      // Clears the singleton, so the next Initialize starts a new hook list.
      _sAddInHostManager = null;
      m_addinHooks = null;
    }

    /// <summary>
    /// Retrieves a specific hook object from the collection of all hooks.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
		[DebuggerNonUserCode()]
  	[EditorBrowsable(EditorBrowsableState.Never)]
    internal static T GetHook<T>() where T : class {
      // Returns the first registered hook that is a T, in registration order. Returns null when
      // none matches or after Shutdown.
      if (_sAddInHostManager != null) {
        foreach (object o in _sAddInHostManager.m_addinHooks) {
          if (o is T)
            return o as T;
        }
      }
      return null;
    }

    public static AddInStartupObject GetThis() {
      return _sAddInHostManager;
    }

    #endregion
  }
}
