/// <summary>
/// Drives the scenario store end to end through Module1's exported calls. A zip with one folder per
/// scenario is imported into a store directory that the test sets on SimboxManager.ScenarioRoot
/// before importing. Scenarios are then loaded back as an in-memory archive and removed. The other
/// facts check that licence checking and client settings reach SimboxManager's static properties.
/// </summary>
public unsafe class ScenarioStoreTests {
    [Xunit.Fact]
    public void ImportLoadAndRemoveThroughTheStore() {
        string work = System.IO.Directory.CreateTempSubdirectory().FullName;
        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(work, "in", "Cardiac"));
        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(work, "in", "Trauma"));
        System.IO.File.WriteAllText(System.IO.Path.Combine(work, "in", "Cardiac", "rhythm.txt"), "sinus");
        System.IO.File.WriteAllText(System.IO.Path.Combine(work, "in", "Trauma", "case.txt"), "bleed");
        string archive = System.IO.Path.Combine(work, "scenarios.zip");
        // The archive holds one top-level folder per scenario; after import each folder is
        // expected as its own directory under the store root, as the Trauma check at the end
        // shows.
        System.IO.Compression.ZipFile.CreateFromDirectory(System.IO.Path.Combine(work, "in"), archive);
        Simbox.Client.SimboxManager.ScenarioRoot = System.IO.Path.Combine(work, "store");
        Xunit.Assert.Equal(Simbox.ClientCpp.Result.Ok, Module1.ImportScenarios(Native.Wide(archive)));

        sbyte* buffer = null;
        int size = 0;
        // LoadScenario hands back a library-owned buffer and its byte count through the two
        // pointers. The bytes form a zip whose entry names are relative to the scenario folder, so
        // "Cardiac" itself does not appear in them.
        Xunit.Assert.Equal(Simbox.ClientCpp.Result.Ok, Module1.LoadScenario(Native.Wide("Cardiac"), &buffer, &size));
        byte[] bytes = new byte[size];
        System.Runtime.InteropServices.Marshal.Copy((nint)buffer, bytes, 0, size);
        using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(new System.IO.MemoryStream(bytes))) {
            System.IO.Compression.ZipArchiveEntry entry = Xunit.Assert.Single(zip.Entries);
            Xunit.Assert.Equal("rhythm.txt", entry.FullName);
            Xunit.Assert.Equal("sinus", new System.IO.StreamReader(entry.Open()).ReadToEnd());
        }
        // The buffer came from the library, so it is returned through FreeBuffer once the managed
        // copy has been read.
        Module1.FreeBuffer((byte*)buffer);

        Xunit.Assert.Equal(Simbox.ClientCpp.Result.Ok, Module1.RemoveScenario(Native.Wide("Cardiac")));
        // These sentinel values show that a failed load writes neither output.
        sbyte* untouched = (sbyte*)4;
        int kept = -1;
        Xunit.Assert.Equal(Simbox.ClientCpp.Result.NotFound, Module1.LoadScenario(Native.Wide("Cardiac"), &untouched, &kept));
        Xunit.Assert.True(untouched == (sbyte*)4 && kept == -1);
        Xunit.Assert.True(System.IO.Directory.Exists(System.IO.Path.Combine(work, "store", "Trauma")));
        // A missing archive comes back as NotFound rather than as a thrown exception.
        Xunit.Assert.Equal(Simbox.ClientCpp.Result.NotFound, Module1.ImportScenarios(Native.Wide(System.IO.Path.Combine(work, "missing.zip"))));
    }

    [Xunit.Fact]
    public void LicenceIsRefused() {
        Xunit.Assert.Equal(Simbox.ClientCpp.Result.InvalidLicense, Module1.CheckLicense(Native.Wide("licence.lic")));
    }

    [Xunit.Fact]
    public void ClientSettingsReachTheLibrary() {
        Module1.InitDeviceId(Native.Narrow("Monitor"), 2.5);
        // The name and version are joined by slashes, with 2.5 written as "2.5", and the id
        // continues after a further slash.
        Xunit.Assert.StartsWith("Monitor/2.5/", Simbox.Client.SimboxManager.DeviceId);
        Module1.SetRunningOnServer(true);
        Xunit.Assert.True(Simbox.Client.SimboxManager.IsRunningOnServer);
        Module1.SyncAbort();
        Xunit.Assert.True(Simbox.Client.SimboxManager.SyncAborted);
    }
}
