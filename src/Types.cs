namespace Simbox.ClientCpp {
    /// <summary>
    /// A scenario's description as native code lays it out; the module copies it whole.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 152)]
    internal struct ScenarioInfo { }
    /// <summary>
    /// The bridge's result, cast from Simbox.Client.Result, so the members and values match.
    /// </summary>
    internal enum Result {
        Ok,
        NotFound,
        InvalidLicense
    }
}
/// <summary>
/// The ECG manager: its EcgInfo vector sits at offset 0.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
internal struct UnifiedEcgManager {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 112)]
    internal struct EcgInfo { }
}
/// <summary>
/// The master clock: its time offset, a long, sits at offset 3576.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 3584)]
internal struct MasterManager { }
/// <summary>
/// The native face of the warning reports: its private data pointer sits at offset 4.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct ClientWarningManager {
    internal enum warning_enum { }
    internal enum source_enum { }
    internal enum prio_enum { }
}
