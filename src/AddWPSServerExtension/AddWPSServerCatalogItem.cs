/*
 * Implements a leaf Catalog entry that starts another ArcMap extension, looked up by a fixed ID,
 * when the user activates it; AddAddWPSServerCatalogItem adds one instance under the GIS Servers
 * container. The Catalog calls Attach to hand over the parent and catalog, reads Name and the
 * image properties to draw the entry, and calls Invoke on activation. The entry has no children,
 * full name, internal name or menus. Its icons are forwarded from a GxAddAGSConnectionClass
 * instance, so it shows the same images as that built-in item.
 */
using System;
using System.Linq;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.esriSystem;
using AddWPSServerAddin;
using ESRI.ArcGIS.CatalogUI;

namespace AddWPSServerExtension
{
#region CatalogObject
    /// <remarks>
    /// Custom Catalog Item generation based on:
    /// http://forums.arcgis.com/threads/19259-Adding-new-top-level-GxObject-to-a-GxCatalog-Tree
    /// http://forums.arcgis.com/threads/37571-How-to-launch-a-web-URL-from-custom-catalog-item
    /// 
    /// </remarks>
    class AddWPSServerCatalogItem : IGxObject, IGxObjectWizard, IGxObjectFactory, IGxObjectUI
    {
        IGxCatalog catalog;
        IGxObject parent;
        IGxObjectUI imageObject;

        /// <summary>
        /// default constructor
        /// </summary>
        public AddWPSServerCatalogItem()
        {
            // Created once per item; all four image getters forward to this object.
            imageObject = new GxAddAGSConnectionClass();
        }
        
        #region IGxObject Members

        /// <summary>
        /// The assigned value is discarded; the catalog is stored only through Attach.
        /// </summary>
        public IGxCatalog Catalog { set { } }

        public IEnumGxObject GetChildren(string parentDir, IFileNames fileNames)
        {
            return null;
        }

        public bool HasChildren(string parentDir, IFileNames fileNames)
        {
            return false;
        }

        public string Name
        {
            // AddAddWPSServerCatalogItem compares child names against this exact string before
            // adding. If the two differ, a new entry is added on every new or opened document.
            get { return "Add WPS Server"; }
        }

        public void Invoke(int hParentWnd)
        {
            try
            {
                UID extensionID = new UIDClass();
                extensionID.Value = "org_mivirel_client_arcmap_showdialogextension";

                object application = ArcMap.Application;
                // If no extension has this ID, the lookup returns null and the call throws, which
                // ends in the message box below. Startup receives the application object by
                // reference.
                ArcMap.Application.FindExtensionByCLSID(extensionID).Startup(ref application);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Could not start up WPS Client.");
            }
        }

        #endregion

        #region IGxObjectWizard Members

        /// <summary>
        /// Called when the object is first initialized by GxCatalog
        /// </summary>
        /// 

        public void Attach(IGxObject Parent, IGxCatalog pCatalog)
        {
            // These values are only stored here; Parent reads back the stored parent.
            this.parent = Parent;
            this.catalog = pCatalog;
        }
        public string BaseName
        {
            get { return "Add WPS Server"; }
        }

        public string Category
        {
            get { return null; }
        }

        public ESRI.ArcGIS.esriSystem.UID ClassID
        {
            get
            {
                UID id = new UIDClass();
                // A new UID is built on each read; the value is fixed.
                id.Value = "{C6942A99-848B-4778-A4D3-B10F941DA0A6}";
                return id;
            }
        }

        public void Detach()
        {
            //// do nothing
        }

        public string FullName
        {
            get { return null; }
        }

        public IName InternalObjectName
        {
            get { return null; }
        }

        public bool IsValid
        {
            // Always valid, so the Catalog never treats the entry as stale.
            get { return true; }
        }

        public IGxObject Parent
        {
            get { return parent; }
        }

        public void Refresh()
        {
            //// do nothing
        }

        #endregion

        #region IGxObjectUI Members

        public UID ContextMenu
        {
            // Returning null for this menu and for NewMenu gives the entry no right-click or New
            // menu.
            get { return null; }
        }

        public int LargeImage
        {
            get { return imageObject.LargeImage; }
        }

        public int LargeSelectedImage
        {
            get { return imageObject.LargeSelectedImage; }
        }

        public UID NewMenu
        {
            get { return null; }
        }

        public int SmallImage
        {
            get { return imageObject.SmallImage; }
        }

        public int SmallSelectedImage
        {
            get { return imageObject.SmallSelectedImage; }
        }

        #endregion

#endregion
    }
}
