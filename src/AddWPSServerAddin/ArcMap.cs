/*
 * Lazily fetches the ArcMap application from the add-in's hook list and exposes it, its document,
 * its dockable window manager and its document events through casts; each returns null when the
 * lookup or cast fails.
 */
using AddWPSServerAddin.Internal;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

namespace AddWPSServerAddin {
  /// <summary>
  /// Holds the application object.
  /// </summary>
  internal static class ArcMap {
    private static IApplication s_app = null;
    private static IDocumentEvents_Event s_docEvent;

    public static IApplication Application {
      get {
        // The cache is filled only once a non-null hook is found, so an early null lookup is
        // retried on the next call.
        if (s_app == null)
          s_app = AddInStartupObject.GetHook<IMxApplication>() as IApplication;

        return s_app;
      }
    }

    public static IMxDocument Document {
      get { return (Application != null) ? Application.Document as IMxDocument : null; }
    }

    public static IMxApplication ThisApplication {
      get { return Application as IMxApplication; }
    }

    public static IDockableWindowManager DockableWindowManager {
      get { return Application as IDockableWindowManager; }
    }

    public static IDocumentEvents_Event Events {
      get {
        // Reread on every call, so event handlers attach to whichever document is current at that
        // moment.
        s_docEvent = Document as IDocumentEvents_Event;
        return s_docEvent;
      }
    }
  }
}
