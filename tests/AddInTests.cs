using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddWPSServerAddin.Internal;
using ArcMapHost;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Catalog;
using WpsClient;
using Xunit;

/// <summary>
/// The add-in keeps statics (its startup object, ArcMap's cached application), so every test runs
/// in this class against one host that loaded the real Config.esaddinx once.
/// </summary>
public class AddInTests
{
    static readonly string Manifest = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Config.esaddinx");
    static readonly ArcMapApplication Host = new ArcMapApplication();
    static readonly bool FirstLoad = Host.LoadAddIn(Manifest);

    class SecondApplication : ArcMapApplication { }

    [Fact]
    public void NewAndOpenDocumentLeaveOneAddWpsServerEntry()
    {
        Host.NewDocument();
        Assert.Single(Entries());
        Host.OpenDocument();
        Assert.Single(Entries());
    }

    [Fact]
    public void StartupObjectKeepsTheFirstHookUntilShutdown()
    {
        Assert.True(FirstLoad);
        SecondApplication second = new SecondApplication();
        Assert.False(second.LoadAddIn(Manifest));
        Assert.Same(second, AddInStartupObject.GetHook<SecondApplication>());
        Assert.Same(Host, AddInStartupObject.GetHook<IMxApplication>());

        // The add-in's ArcMap keeps the application it cached at startup, so Host still works after this.
        second.Close();
        Assert.Null(AddInStartupObject.GetHook<IMxApplication>());
    }

    [Fact]
    public void ChoosingTheEntryStartsTheWpsClientWithTheApplication()
    {
        WpsClientExtension wpsClient = new WpsClientExtension();
        Host.RegisterExtension(WpsClientExtension.Id, wpsClient);
        Entry().Invoke(0);
        Assert.Same(Host, wpsClient.StartedWith);
    }

    [Fact]
    public void WithoutTheWpsClientChoosingTheEntryShowsTheFailureMessage()
    {
        Host.RegisterExtension(WpsClientExtension.Id, null); // no WPS client installed
        List<string> shown = new List<string>();
        using (Timer closer = new Timer { Interval = 200 })
        {
            // MessageBox.Show blocks until the box is closed: the timer closes it from the box's own loop.
            closer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    shown.Add(box.GetType().Name);
                    box.Close();
                }
            };
            closer.Start();
            Entry().Invoke(0);
        }
        Assert.Equal(new[] { "MessageBoxForm" }, shown);
    }

    static IGxObjectWizard Entry()
    {
        Host.NewDocument();
        return (IGxObjectWizard)Entries().Single();
    }

    static List<IGxObject> Entries()
    {
        int found;
        IEnumGxObject children = ((IGxObjectContainer)((GxCatalog)Host.Catalog).GetObjectFromFullName("GIS Servers", out found)).Children;
        List<IGxObject> entries = new List<IGxObject>();
        for (IGxObject child = children.Next(); child != null; child = children.Next())
            if (child.Name == "Add WPS Server")
                entries.Add(child);
        return entries;
    }
}
