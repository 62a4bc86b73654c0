// Stand-in for the managed Simbox.Client library (SimboxManager and Result), which can't be had
// here: a store of scenario folders under ScenarioRoot, each handed out as a zip archive of its
// folder. It runs no sync with a server, and its licence check always refuses.
namespace Simbox.Client {
    internal enum Result {
        Ok,
        NotFound,
        InvalidLicense
    }
    internal static class SimboxManager {
        /// <summary>
        /// The folder that holds the scenario folders; relative paths are under the current
        /// directory.
        /// </summary>
        internal static string ScenarioRoot { get; set; } = "Scenarios";
        internal static bool IsRunningOnServer { get; set; }
        internal static string DeviceId { get; private set; }
        internal static bool SyncAborted { get; private set; }
        internal static Result LoadScenario(string folder, ref byte[] scenario) {
            string path = System.IO.Path.Combine(ScenarioRoot, folder);
            if (!System.IO.Directory.Exists(path)) {
                return Result.NotFound;
            }
            using (System.IO.MemoryStream archive = new System.IO.MemoryStream()) {
                System.IO.Compression.ZipFile.CreateFromDirectory(path, archive);
                scenario = archive.ToArray();
            }
            return Result.Ok;
        }
        internal static Result RemoveScenario(string folder) {
            string path = System.IO.Path.Combine(ScenarioRoot, folder);
            if (!System.IO.Directory.Exists(path)) {
                return Result.NotFound;
            }
            System.IO.Directory.Delete(path, true);
            return Result.Ok;
        }
        /// <summary>
        /// Extracts the zip archive into ScenarioRoot/folder ("" is ScenarioRoot itself),
        /// overwriting what is there.
        /// </summary>
        internal static Result ImportScenarios(string file, string folder) {
            if (!System.IO.File.Exists(file)) {
                return Result.NotFound;
            }
            System.IO.Compression.ZipFile.ExtractToDirectory(file, System.IO.Path.Combine(ScenarioRoot, folder), true);
            return Result.Ok;
        }
        /// <summary>
        /// The licence check stays in force: no licence server is reached here, so it refuses.
        /// </summary>
        internal static Result CheckLicense(string file) {
            return Result.InvalidLicense;
        }
        internal static void InitDeviceId(string productName, double productVersion) {
            DeviceId = productName + "/" + productVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + "/" + System.Environment.MachineName;
        }
        internal static void SyncAbort() {
            SyncAborted = true;
        }
    }
}
