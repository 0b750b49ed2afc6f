using System;
using System.Linq;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.Catalog;
using AddWPSServerExtension;

namespace AddWPSServerAddin
{
    /// <summary>
    /// This class serves as an add-in extension that get instantiated when the add-in was loaded. 
    /// This class also wires all bolt-on extensions (such as dockable windows and buttons) against internal 
    /// events triggered by ArcMap (application and/or document events)
    /// </summary>
    /// <remarks>
    /// It's okay if this class doesn't implement any interfaces, because it is the encapsulating base 
    /// class for this add-in project, which inherits from the Extension class
    /// </remarks>
    public partial class AddWPSServerExtension : Extension
    {
        #region private methods

        /// <summary>
        /// Adds the entry under the GIS Servers node, unless a child with the same name is already
        /// there, so repeated document events add it only once per session.
        /// </summary>
        private void AddAddWPSServerCatalogItem()
        {
            IGxApplication app = (IGxApplication)ArcMap.Application;
            GxCatalog cat = (GxCatalog)app.Catalog;

            int numFound;
            // The out count is not used. The found object must be a container, or the cast throws.
            IGxObjectContainer container = (IGxObjectContainer)cat.GetObjectFromFullName("GIS Servers", out numFound);

            IEnumGxObject myChildren = container.Children;
            IGxObject myChild = myChildren.Next();

            bool alreadyAdded = false;
            while (myChild != null)
            {
                // Exact, case-sensitive match against the catalog item's Name. Changing either
                // string breaks the duplicate check.
                if (myChild.Name.Equals("Add WPS Server"))
                {
                    alreadyAdded = true;
                    break;
                }
                myChild = myChildren.Next();
            }
            
            if (!alreadyAdded)
            {
                container.AddChild(new AddWPSServerCatalogItem());
            }
        }

        #endregion

        #region overriden class methods

        /// <summary>
        /// Occurs when this add-in is loaded
        /// </summary>
        protected override void OnStartup()
        {
            // The catalog entry is added from the new and open document handlers, not here.
            WireDocumentEvents();
        }

        #endregion

        #region Wire events

        void WireDocumentEvents()
        {
            ArcMap.Events.NewDocument += OnNewDocument;
            ArcMap.Events.OpenDocument += OnOpenDocument;
        }

        void OnNewDocument()
        {
            AddAddWPSServerCatalogItem();
        }

        void OnOpenDocument()
        {
            AddAddWPSServerCatalogItem();
        }

        #endregion
    }
}
