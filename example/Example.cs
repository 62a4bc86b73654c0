/// <summary>
/// Plays the native caller: lays out native strings as it does and goes through Module1's own
/// functions. Usage: ./run32.sh example ARCHIVE FOLDER
/// </summary>
internal static unsafe class Example {
    private static int Main(string[] args) {
        if (args.Length != 2) {
            System.Console.Error.WriteLine("usage: ./run32.sh example ARCHIVE FOLDER");
            return 2;
        }
        System.Console.WriteLine("ImportScenarios " + args[0] + ": " + Module1.ImportScenarios(Wide(System.IO.Path.GetFullPath(args[0]))));
        sbyte* buffer = null;
        int size = 0;
        Simbox.ClientCpp.Result result = Module1.LoadScenario(Wide(args[1]), &buffer, &size);
        if (result == Simbox.ClientCpp.Result.Ok) {
            System.Console.WriteLine("LoadScenario " + args[1] + ": Ok, " + size + " bytes");
            Module1.FreeBuffer((byte*)buffer);
        } else {
            System.Console.WriteLine("LoadScenario " + args[1] + ": " + result);
        }
        System.Console.WriteLine("CheckLicense licence.lic: " + Module1.CheckLicense(Wide("licence.lic")));
        ClientWarningManager* warnings = (ClientWarningManager*)System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
        Module1.ReportTrace(warnings, (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("example done"));
        return 0;
    }
    /// <summary>
    /// A std::wstring of 24 bytes: the characters inline while 7 fit, else a pointer to them on
    /// the heap; NUL after them, the size at 16 and the capacity at 20.
    /// </summary>
    private static std.hq* Wide(string text) {
        byte* str = (byte*)System.Runtime.InteropServices.Marshal.AllocHGlobal(24);
        char* chars = (char*)str;
        if (text.Length > 7) {
            chars = (char*)System.Runtime.InteropServices.Marshal.AllocHGlobal((text.Length + 1) * 2);
            *(char**)str = chars;
        }
        text.CopyTo(new System.Span<char>(chars, text.Length));
        chars[text.Length] = '\0';
        *(int*)(str + 16) = text.Length;
        *(int*)(str + 20) = System.Math.Max(text.Length, 7);
        return (std.hq*)str;
    }
}
