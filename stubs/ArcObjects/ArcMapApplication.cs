// Stand-in for the ArcMap program, which is not rebuilt: the application object that an add-in
// gets as its hook, with one document, the catalog and the registered extensions. It loads an
// add-in from its Config.esaddinx as ArcMap does; it has no window, map or catalog tree.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;

namespace ArcMapHost
{
    public class ArcMapApplication : IApplication, IMxApplication, IGxApplication
    {
        static readonly XNamespace AddIns = "http://schemas.esri.com/Desktop/AddIns";

        readonly MxDocument document = new MxDocument();
        readonly GxCatalog catalog = new GxCatalog();
        readonly Dictionary<string, IExtension> extensions = new Dictionary<string, IExtension>();
        AddInEntryPoint startupObject;

        public object Document { get { return document; } }

        public IGxCatalog Catalog { get { return catalog; } }

        public IExtension FindExtensionByCLSID(UID extensionCLSID)
        {
            IExtension extension;
            extensions.TryGetValue(extensionCLSID.Value, out extension);
            return extension;
        }

        public void RegisterExtension(string id, IExtension extension)
        {
            extensions[id] = extension;
        }

        /// <summary>
        /// Loads the add-in that the manifest names and hands it this application as its hook. Returns
        /// what its startup object's Initialize answered; only on true are its autoLoad extensions
        /// registered and started.
        /// </summary>
        public bool LoadAddIn(string manifestPath)
        {
            XElement addIn = XDocument.Load(manifestPath).Root.Element(AddIns + "AddIn");
            Assembly library = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(manifestPath), (string)addIn.Attribute("library")));
            startupObject = (AddInEntryPoint)Activator.CreateInstance(
                library.GetTypes().Single(t => t.IsDefined(typeof(StartupObjectAttribute), false)));
            if (!startupObject.Initialize(this))
                return false;

            foreach (XElement entry in addIn.Elements(AddIns + "ArcMap").Elements(AddIns + "Extensions").Elements(AddIns + "Extension")
                .Where(e => (bool?)e.Attribute("autoLoad") == true))
            {
                IExtension extension = (IExtension)library.CreateInstance((string)addIn.Attribute("namespace") + "." + (string)entry.Attribute("class"));
                RegisterExtension((string)entry.Attribute("id"), extension);
                object hook = this;
                extension.Startup(ref hook);
            }
            return true;
        }

        public void NewDocument()
        {
            document.Opened(false);
        }

        public void OpenDocument()
        {
            document.Opened(true);
        }

        public void Close()
        {
            if (startupObject != null)
                startupObject.Shutdown();
        }
    }

    class MxDocument : IMxDocument, IDocumentEvents_Event
    {
        public event Action NewDocument;
        public event Action OpenDocument;

        internal void Opened(bool existing)
        {
            Action handlers = existing ? OpenDocument : NewDocument;
            if (handlers != null)
                handlers();
        }
    }
}
