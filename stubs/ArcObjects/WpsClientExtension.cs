// Stand-in for the extension of the separate WPS client add-in, which can't be had here: it shows
// no WPS client; started, it says so and keeps what it was started with.
using System;
using ESRI.ArcGIS.Framework;

namespace WpsClient
{
    public class WpsClientExtension : IExtension
    {
        public const string Id = "org_mivirel_client_arcmap_showdialogextension";

        public object StartedWith { get; private set; }

        public void Startup(ref object initializationData)
        {
            StartedWith = initializationData;
            Console.WriteLine("WPS client started with " + initializationData);
        }
    }
}
