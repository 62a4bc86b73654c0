internal partial class Module1 {
    internal static unsafe void* hec;
    internal static unsafe void* hdq;
    internal static unsafe void* hdv;
    internal static unsafe void* hfc;
    internal static unsafe void* hex;
    internal static unsafe void* hez;
    private static unsafe UnifiedEcgManager* ecgManager;
    /// <summary>
    /// The module's start: runs each unit's initializers in order, the unit first, then its
    /// globals, then the registration of its exit cleanup.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void InitializeUnits() {
        InitializeWarningModule();
        InitializeFirstModuleGlobal();
        InitializeSecondModuleGlobal();
        InitializeThirdModuleGlobal();
        RegisterWarningCleanup();
        InitializeEcgModule();
        InitializeFirstEcgGlobal();
        InitializeSecondEcgGlobal();
        InitializeThirdEcgGlobal();
        RegisterEcgCleanup();
        InitializeSimboxModule();
        RegisterSimboxCleanup();
    }
    /// <summary>
    /// The per-unit start that runs first in each unit; nothing in this module needs work there.
    /// </summary>
    internal static void itp() {
    }
    internal static void qxi() {
        NetDataLib.ClientWarningManager.get().flush();
    }
    internal static unsafe void ral() {
        TidyEcgInfoVector(GetEcgInfoVector(scv()));
    }
    internal static void qvb() {
        SyncAbort();
    }
    /// <summary>
    /// The wide string's characters, as many as its size at offset 16 says.
    /// </summary>
    internal static unsafe string qqg(std.hq* str) {
        char* value = (char*)str;
        if ((uint)(*(int*)((nint)str + 20)) > 7u) {
            value = *(char**)str;
        }
        return new string(value, 0, *(int*)((nint)str + 16));
    }
    /// <summary>
    /// The wide string's characters up to the first NUL.
    /// </summary>
    internal static unsafe string qqe(std.hq* str) {
        char* value = (char*)str;
        if ((uint)(*(int*)((nint)str + 20)) > 7u) {
            value = *(char**)str;
        }
        return new string(value);
    }
    /// <summary>
    /// The narrow string's characters, as many as its size at offset 16 says, decoded with the
    /// code page; 0 is the system's default.
    /// </summary>
    internal static unsafe string qqd(std.gx* str, uint codePage) {
        byte* value = (byte*)str;
        if ((uint)(*(int*)((nint)str + 20)) > 15u) {
            value = *(byte**)str;
        }
        System.Text.Encoding encoding = (codePage == 0) ? System.Text.Encoding.Default : System.Text.Encoding.GetEncoding((int)codePage);
        return encoding.GetString(value, *(int*)((nint)str + 16));
    }
    internal static unsafe void* rli(uint size) {
        return System.Runtime.InteropServices.Marshal.AllocHGlobal((nint)size).ToPointer();
    }
    internal static unsafe void qqm(Simbox.ClientCpp.ScenarioInfo* dst, Simbox.ClientCpp.ScenarioInfo* src) {
        System.Buffer.MemoryCopy(src, dst, 152, 152);
    }
    internal static unsafe void sli(Simbox.ClientCpp.ScenarioInfo* dst, Simbox.ClientCpp.ScenarioInfo* src) {
        System.Buffer.MemoryCopy(src, dst, 152, 152);
    }
    /// <summary>
    /// A ScenarioInfo owns nothing outside its 152 bytes, so destroying one releases nothing.
    /// </summary>
    internal static unsafe void qqn(Simbox.ClientCpp.ScenarioInfo* scenario) {
    }
    /// <summary>
    /// The process's one ECG manager, in native memory, made with an empty vector on first call.
    /// </summary>
    internal static unsafe UnifiedEcgManager* scv() {
        if (ecgManager == null) {
            ecgManager = (UnifiedEcgManager*)System.Runtime.InteropServices.Marshal.AllocHGlobal(12);
            ConstructEcgInfoPair((std.cse*)ecgManager, default(std._One_then_variadic_args_t), null);
        }
        return ecgManager;
    }
}
