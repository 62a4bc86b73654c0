/// <summary>
/// Exercises Module1's string assignment and insertion, its character searches, a 256-entry
/// character bitmap and the 64-bit time functions. Results are read back both through qqd and qqe
/// and straight from raw memory, so the checks also cover the stored length and the terminator.
/// </summary>
public unsafe class StringAndClockTests {
    [Xunit.Fact]
    public void MarshalStringAssignsCharactersSizeAndNul() {
        // One string object is reused for all three texts, so each assignment has to resize it in
        // place: short, then empty, then heap-length.
        std.gx* str = Native.Narrow("");
        foreach (string text in new[] { "short", "", "long enough to live on the heap" }) {
            Module1.MarshalString(text, str);
            Xunit.Assert.Equal(text, Module1.qqd(str, 0));
            // Reading the raw characters as a nul-terminated string proves that a terminator sits
            // right after the new length.
            Xunit.Assert.Equal(text, new string((sbyte*)Native.Chars(str, 1)));
        }
    }

    [Xunit.Fact]
    public void InsertStringKeepsEveryCharacterInOrder() {
        std.hq* str = Native.Wide("ace");
        Module1.InsertString(str, 1, Native.Wide("b"));
        Xunit.Assert.Equal("abce", Module1.qqe(str));
        Module1.InsertString(str, 2, Native.Wide("-inserted, too long for inline-"));
        Xunit.Assert.Equal("ab-inserted, too long for inline-ce", Module1.qqe(str));
        // Position 35 equals the current length, so this insert appends; afterwards 37 lies past
        // the new length of 36 and throws.
        Module1.InsertString(str, 35, Native.Wide("!"));
        Xunit.Assert.Equal("ab-inserted, too long for inline-ce!", Module1.qqe(str));
        // The int at byte offset 16 of the string object holds its length.
        Xunit.Assert.Equal(36, *(int*)((nint)str + 16));
        Xunit.Assert.Throws<System.ArgumentOutOfRangeException>(() => { Module1.InsertString(str, 37, Native.Wide("x")); });
    }

    [Xunit.Fact]
    public void FindersStopAtTheEnd() {
        std.hq* str = Native.Wide("scenario");
        char* chars = (char*)Native.Chars(str, 2);
        // In "scenario" the n is at index 3. Searching from 4 finds none, and a start equal to the
        // length 8 returns uint.MaxValue.
        Xunit.Assert.Equal(3u, Module1.FindCharInString(str, 'n', 3));
        Xunit.Assert.Equal(uint.MaxValue, Module1.FindCharInString(str, 'n', 4));
        Xunit.Assert.Equal(uint.MaxValue, Module1.FindCharInString(str, 's', 8));
        Xunit.Assert.Equal(4u, Module1.TraitsFindChar(chars, 8, 2, 'a'));
        Xunit.Assert.Equal(uint.MaxValue, Module1.TraitsFindChar(chars, 8, 8, 'o'));
        char r = 'r';
        // The r sits at index 5, so a count of 8 finds it, while a count of 5 stops just before it
        // and yields null.
        Xunit.Assert.True(Module1.CharTraitsFind(chars, 8, &r) == chars + 5 && Module1.wmemchr(chars, 'r', 8) == chars + 5);
        Xunit.Assert.True(Module1.CharTraitsFind(chars, 5, &r) == null && Module1.wmemchr(null, 'r', 0) == null);
    }

    [Xunit.Fact]
    public void BitmapRefusesCharactersAbove255() {
        std.cpc* bitmap = (std.cpc*)Native.Zeroed(256);
        char* chars = stackalloc char[] { 'a', '!', '\u0121' };
        Xunit.Assert.True(Module1.StringBitmapMark(bitmap, chars, chars + 2));
        // Marking returns false once it meets a character above 255, and such a character never
        // matches.
        Xunit.Assert.False(Module1.StringBitmapMark(bitmap, chars + 2, chars + 3));
        Xunit.Assert.True(Module1.StringBitmapMatch(bitmap, '!'));
        Xunit.Assert.False(Module1.StringBitmapMatch(bitmap, 'b'));
        Xunit.Assert.False(Module1.StringBitmapMatch(bitmap, '\u0121'));
    }

    [Xunit.Fact]
    public void ClockGivesDatesAndOffsets() {
        tm time;
        long when = 951827696;
        Xunit.Assert.Equal(0, Module1.GmTime64(&time, &when));
        // The nine ints follow struct tm order: seconds, minutes, hours, day of month, zero-based
        // month, years since 1900, weekday, zero-based day of year and the DST flag.
        Xunit.Assert.Equal(new[] { 56, 34, 12, 29, 1, 100, 2, 59, 0 }, new System.Span<int>(&time, 9).ToArray());
        Xunit.Assert.Equal(0, Module1.LocalTime64(&time, &when));
        System.DateTime local = System.DateTimeOffset.FromUnixTimeSeconds(when).ToLocalTime().DateTime;
        // tm_yday counts from zero, hence DayOfYear minus one.
        Xunit.Assert.Equal((local.Hour, local.Day, local.DayOfYear - 1), (time.tm_hour, time.tm_mday, time.tm_yday));
        long negative = -1;
        // A negative time and a null output both return the error code 22.
        Xunit.Assert.Equal(22, Module1.GmTime64(&time, &negative));
        Xunit.Assert.Equal(22, Module1.LocalTime64(null, &when));

        MasterManager* master = (MasterManager*)Native.Zeroed(3584);
        *(long*)((nint)master + 3576) = 42;
        // An offset of 0 leaves the stored value alone. A non-zero offset stores the offset minus
        // the current time, so the result must fall between the values from the two clock readings
        // taken around the call.
        Module1.SetMasterTimeOffset(master, 0);
        Xunit.Assert.Equal(42, *(long*)((nint)master + 3576));
        long before = Module1.Time64(null);
        Module1.SetMasterTimeOffset(master, 2000000000);
        long after;
        Module1.Time64(&after);
        Xunit.Assert.InRange(*(long*)((nint)master + 3576), 2000000000 - after, 2000000000 - before);
    }
}
