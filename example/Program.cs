using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArcMapHost;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.CatalogUI;
using WpsClient;

/// <summary>
/// Does the host's part of a session: ArcMap loads the add-in, the user opens a new and then an
/// existing document, and double-clicks the "Add WPS Server" entry. With --no-wps-client no WPS
/// client is installed, so choosing the entry shows the add-in's failure message.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        ArcMapApplication arcMap = new ArcMapApplication();
        if (!args.Contains("--no-wps-client"))
            arcMap.RegisterExtension(WpsClientExtension.Id, new WpsClientExtension());
        arcMap.LoadAddIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.esaddinx"));

        arcMap.NewDocument();
        PrintGisServers(arcMap);
        arcMap.OpenDocument();
        PrintGisServers(arcMap);

        Console.WriteLine("Choosing \"Add WPS Server\"");
        ((IGxObjectWizard)GisServers(arcMap).First(c => c.Name == "Add WPS Server")).Invoke(0);
        arcMap.Close();
    }

    static void PrintGisServers(ArcMapApplication arcMap)
    {
        Console.WriteLine("GIS Servers:");
        foreach (IGxObject child in GisServers(arcMap))
            Console.WriteLine("  {0} (small image {1}, large image {2})", child.Name, ((IGxObjectUI)child).SmallImage, ((IGxObjectUI)child).LargeImage);
    }

    static IEnumerable<IGxObject> GisServers(ArcMapApplication arcMap)
    {
        int found;
        IEnumGxObject children = ((IGxObjectContainer)((GxCatalog)arcMap.Catalog).GetObjectFromFullName("GIS Servers", out found)).Children;
        for (IGxObject child = children.Next(); child != null; child = children.Next())
            yield return child;
    }
}
