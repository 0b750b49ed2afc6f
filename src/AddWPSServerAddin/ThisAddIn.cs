/*
 * Static metadata for the add-in as fixed strings, plus an extension method that wraps a string ID
 * in an ArcObjects UID.
 */
using System;
using ESRI.ArcGIS.esriSystem;

namespace AddWPSServerAddin {
    static class ThisAddIn
    {
        internal static string Name { get { return "Add WPS Server Add-In"; } }
        internal static string AddInID { get { return "{bbd495f0-db17-49b8-8f81-6eeeb1ed121c}"; } }
        internal static string Company { get { return "lanbeLix"; } }
        internal static string Version { get { return "1.0.0"; } }
        internal static string Description { get { return "This Add-In creates a \"Add WPS Server\" item in the \"GIS Servers\" tree in the catalog window."; } }
        internal static string Author { get { return "Alex Example"; } }
        internal static string Date { get { return "15.05.2013"; } }

        /// <summary>
        /// Convert this string into a UID that can be used within ArcObjects.
        /// </summary>
        internal static UID ToUID(this string id)
        {
            // A UID's Value accepts either a braced GUID or a ProgID string, so this works for
            // AddInID as well as the IDs below.
            UID uid = new UIDClass();
            uid.Value = id;
            return uid;
        }

        internal class IDs
        {
            /// <summary>
            /// Passing this string through ToUID gives a UID that identifies the add-in's
            /// extension.
            /// </summary>
            internal static string AddWPSServerExtension { get { return "org_mivirel_client_arcmap_addwpsserverextension"; } }
        }
    }
}
