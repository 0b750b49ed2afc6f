// Stand-in for the ArcObjects libraries of ArcMap, which no package registry serves: only the
// types and members that the add-in and the stand-in host call.
using System;
using System.Collections.Generic;

namespace ESRI.ArcGIS.esriSystem
{
    public interface UID
    {
        string Value { get; set; }
    }

    public class UIDClass : UID
    {
        public string Value { get; set; }
    }

    public interface IName { }

    public interface IFileNames { }
}

namespace ESRI.ArcGIS.Framework
{
    using ESRI.ArcGIS.esriSystem;

    public interface IExtension
    {
        void Startup(ref object initializationData);
    }

    public interface IApplication
    {
        object Document { get; }
        IExtension FindExtensionByCLSID(UID extensionCLSID);
    }

    public interface IDockableWindowManager { }
}

namespace ESRI.ArcGIS.ArcMapUI
{
    public interface IMxApplication { }

    public interface IMxDocument { }

    public interface IDocumentEvents_Event
    {
        event Action NewDocument;
        event Action OpenDocument;
    }
}

namespace ESRI.ArcGIS.Catalog
{
    public interface IGxCatalog { }

    public interface IGxObject
    {
        string Name { get; }
        void Attach(IGxObject parent, IGxCatalog catalog);
    }

    public interface IEnumGxObject
    {
        IGxObject Next();
    }

    public interface IGxObjectContainer
    {
        IEnumGxObject Children { get; }
        void AddChild(IGxObject child);
    }

    public interface IGxObjectWizard
    {
        void Invoke(int hParentWnd);
    }

    public interface IGxObjectFactory { }

    /// <summary>The catalog, with the "GIS Servers" folder at its top.</summary>
    public class GxCatalog : IGxCatalog
    {
        readonly GxFolder gisServers;

        public GxCatalog()
        {
            gisServers = new GxFolder("GIS Servers", this);
        }

        public object GetObjectFromFullName(string fullName, out int numFound)
        {
            // In this stub only the exact name "GIS Servers" is found, and any other name gives
            // null with a count of 0, whereas ArcGIS's catalog resolves the full names of the
            // objects in its tree.
            numFound = fullName == gisServers.Name ? 1 : 0;
            return numFound == 1 ? gisServers : null;
        }
    }

    /// <summary>A catalog folder that keeps the children added to it.</summary>
    public class GxFolder : IGxObject, IGxObjectContainer
    {
        readonly List<IGxObject> children = new List<IGxObject>();
        readonly IGxCatalog catalog;

        public GxFolder(string name, IGxCatalog catalog)
        {
            Name = name;
            this.catalog = catalog;
        }

        public string Name { get; private set; }

        public void Attach(IGxObject parent, IGxCatalog catalog) { }

        public IEnumGxObject Children
        {
            get { return new GxObjectEnum(children.GetEnumerator()); }
        }

        public void AddChild(IGxObject child)
        {
            child.Attach(this, catalog);
            children.Add(child);
        }
    }

    class GxObjectEnum : IEnumGxObject
    {
        readonly IEnumerator<IGxObject> items;

        public GxObjectEnum(IEnumerator<IGxObject> items)
        {
            this.items = items;
        }

        public IGxObject Next()
        {
            return items.MoveNext() ? items.Current : null;
        }
    }
}

namespace ESRI.ArcGIS.CatalogUI
{
    using ESRI.ArcGIS.Catalog;

    public interface IGxApplication
    {
        IGxCatalog Catalog { get; }
    }

    public interface IGxObjectUI
    {
        int SmallImage { get; }
        int SmallSelectedImage { get; }
        int LargeImage { get; }
        int LargeSelectedImage { get; }
    }

    /// <summary>The standard server-connection entry, used by the add-in for its images.</summary>
    public class GxAddAGSConnectionClass : IGxObjectUI
    {
        /// <summary>
        /// These image properties return fixed numbers in this stub, whereas ArcGIS returns handles
        /// to the entry's bitmaps.
        /// </summary>
        public int SmallImage { get { return 1; } }
        public int SmallSelectedImage { get { return 2; } }
        public int LargeImage { get { return 3; } }
        public int LargeSelectedImage { get { return 4; } }
    }
}

namespace ESRI.ArcGIS.Desktop.AddIns
{
    using ESRI.ArcGIS.Framework;

    [AttributeUsage(AttributeTargets.Class)]
    public class StartupObjectAttribute : Attribute { }

    public abstract class AddInEntryPoint
    {
        protected internal abstract bool Initialize(object hook);
        protected internal abstract void Shutdown();
    }

    public abstract class Extension : IExtension
    {
        protected virtual void OnStartup() { }

        public void Startup(ref object initializationData)
        {
            OnStartup();
        }
    }
}
