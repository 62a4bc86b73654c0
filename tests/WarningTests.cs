/// <summary>
/// Redirects Console.Error to a StringWriter and passes every report form of the warning manager
/// through Module1. It checks that each report arrives as one "server ..." line, in call order. The
/// original writer is restored in the finally block, so a failed assertion does not leave later
/// tests writing into the captured log.
/// </summary>
public unsafe class WarningTests {
    [Xunit.Fact]
    public void EveryReportFormReachesTheLog() {
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.IO.TextWriter standardError = System.Console.Error;
        System.Console.SetError(log);
        try {
            ClientWarningManager* manager = (ClientWarningManager*)Native.Zeroed(8);
            // Initialize keeps the pointer it is given in the int at byte offset 4 of the 8-byte
            // manager.
            Module1.Initialize(manager, true, (void*)0x1234);
            Xunit.Assert.Equal(0x1234, *(int*)((nint)manager + 4));
            ClientWarningManager.warning_enum id = (ClientWarningManager.warning_enum)7;
            ClientWarningManager.prio_enum prio = (ClientWarningManager.prio_enum)2;
            sbyte*[] texts = new sbyte*[4];
            for (int i = 0; i < 4; i++) {
                texts[i] = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("t" + i);
            }
            Module1.ReportError(manager, texts[0]);
            Module1.ReportTrace(manager, texts[1]);
            Module1.ReportException(manager, texts[2]);
            Module1.ReportWarning(manager, id, texts[0], texts[1], texts[2], texts[3]);
            Module1.ReportWarning(manager, id, texts[0], texts[1], texts[2], texts[3], (ClientWarningManager.source_enum)5, prio);
            Module1.ReportThreadedWarning(manager, id, texts[0], texts[1], texts[2], texts[3], (ClientWarningManager.source_enum)5, prio);
            // The threaded warning writes the same line as the prioritised one, and the source
            // value 5 appears in neither.
            string expected = "server error: t0\nserver trace: t1\nserver exception: t2\nserver warning 7: t0 | t1 | t2 | t3\n"
                + "server warning 7 priority 2: t0 | t1 | t2 | t3\nserver warning 7 priority 2: t0 | t1 | t2 | t3\n";
            // Each text is passed as both a narrow and a wide string, once short and once
            // heap-length, and every overload prints it unchanged.
            foreach (string text in new[] { "inline", "a text long enough for the heap" }) {
                Module1.ReportError(manager, Native.Narrow(text));
                Module1.ReportError(manager, Native.Wide(text));
                Module1.ReportTrace(manager, Native.Narrow(text));
                Module1.ReportTrace(manager, Native.Wide(text));
                Module1.ReportWarning(manager, id, Native.Narrow(text));
                Module1.ReportWarning(manager, id, Native.Wide(text));
                expected += $"server error: {text}\nserver error: {text}\nserver trace: {text}\nserver trace: {text}\n"
                    + $"server warning 7: {text}\nserver warning 7: {text}\n";
            }
            // The log is read only after Flush, and platform newlines are turned into "\n" before
            // comparing.
            Module1.Flush(manager);
            Xunit.Assert.Equal(expected, log.ToString().Replace(System.Environment.NewLine, "\n"));
        } finally {
            System.Console.SetError(standardError);
        }
    }
}
