/// <summary>
/// Checks growth, copying and cleanup of the vectors Module1 builds by reading their three 4-byte
/// pointer fields directly. Offset 0 is the first element, offset 4 the end of the elements and
/// offset 8 the end of the capacity. Scenario elements are 152 bytes, and each is filled with its
/// own byte value so that copies across reallocation can be verified.
/// </summary>
public unsafe class VectorTests {
    [Xunit.Fact]
    public void ScenarioVectorKeepsElementsAcrossGrowthThenClearsAndTidies() {
        std.coz* vector = Module1.ConstructScenarioVector((std.coz*)Native.Zeroed(12));
        byte* values = (byte*)Native.Zeroed(5 * 152);
        // The sequence matches growth by half the old capacity, or to the needed size when that is
        // larger: 0 to 1, 1 to 2, 2 to 3, 3 to 4 and 4 to 6.
        uint[] capacities = { 1, 2, 3, 4, 6 };
        for (int i = 0; i < 5; i++) {
            new System.Span<byte>(values + i * 152, 152).Fill((byte)(i + 1));
            Module1.PushBackScenario(vector, (Simbox.ClientCpp.ScenarioInfo*)(values + i * 152));
            Xunit.Assert.Equal(capacities[i], Module1.ScenarioVectorCapacity(vector));
        }
        byte* first = *(byte**)vector;
        Xunit.Assert.True(first + 5 * 152 == *(byte**)((nint)vector + 4));
        for (int i = 0; i < 5; i++) {
            Xunit.Assert.True(Native.Holds(first + i * 152, 152, (byte)(i + 1)));
        }
        // Clearing moves the end of the elements back to the start but keeps the storage, so the
        // capacity stays 6. Tidying then zeroes all three pointers.
        Module1.ClearScenarioVector(vector);
        Xunit.Assert.True(first == *(byte**)((nint)vector + 4));
        Xunit.Assert.Equal(6u, Module1.ScenarioVectorCapacity(vector));
        Module1.TidyScenarioVector(vector);
        Xunit.Assert.True(Native.Holds(vector, 12, (byte)0));
    }

    [Xunit.Fact]
    public void ScenarioCountsAboveTheMaximumThrow() {
        // 28256363 times 152 is 4294967176, just under uint.MaxValue. One more element would pass
        // 32 bits, so 28256364 throws, and AllocateScenarioStorage throws for the same count.
        Xunit.Assert.Equal(4294967176u, Module1.GetScenarioByteCount(28256363));
        Xunit.Assert.Throws<System.OverflowException>(() => Module1.GetScenarioByteCount(28256364));
        Xunit.Assert.Throws<System.OverflowException>(() => { Module1.AllocateScenarioStorage(null, 28256364); });
    }

    [Xunit.Fact]
    public void BackoutCopiesAndReleaseCommits() {
        Simbox.ClientCpp.ScenarioInfo* source = (Simbox.ClientCpp.ScenarioInfo*)Native.Zeroed(152);
        new System.Span<byte>(source, 152).Fill(9);
        Simbox.ClientCpp.ScenarioInfo* storage = Module1.AllocateScenarioStorage(null, 2);
        std.cpf* backout = Module1.ConstructScenarioBackout((std.cpf*)Native.Zeroed(12), storage, null);
        // Each emplace copies the source into the next 152-byte slot of the two-element storage.
        Module1.EmplaceScenarioBackout(backout, source);
        Module1.EmplaceScenarioBackout(backout, source);
        Xunit.Assert.True(Native.Holds(storage, 2 * 152, (byte)9));
        // Release returns the end of the constructed elements and leaves the first two pointers of
        // the object equal, an empty range.
        Xunit.Assert.True(Module1.ReleaseScenarioBackout(backout) == (byte*)storage + 2 * 152);
        Xunit.Assert.True(*(byte**)backout == *(byte**)((nint)backout + 4));
    }

    [Xunit.Fact]
    public void StringVectorsKeepTheirOwnCopiesAcrossGrowth() {
        string[] texts = { "ecg", "a string long enough for the heap", "pulse", "another one for the heap", "spo2", "the last heap string" };
        std.apu* wide = (std.apu*)Native.Zeroed(12);
        std.aqy* narrow = (std.aqy*)Native.Zeroed(12);
        for (int i = 0; i < texts.Length; i++) {
            std.hq* wideText = Native.Wide(texts[i]);
            std.gx* narrowText = Native.Narrow(texts[i]);
            // Even indexes use the push methods and odd ones the emplace methods, which return the
            // new element. The texts alternate between short and heap-length ones.
            if (i % 2 == 0) {
                Module1.PushBackString(wide, wideText);
                Module1.PushBackNarrowString(narrow, narrowText);
            } else {
                Xunit.Assert.Equal(texts[i], Module1.qqg(Module1.EmplaceBackString(wide, wideText)));
                Xunit.Assert.Equal(texts[i], Module1.qqd(Module1.EmplaceBackNarrowString(narrow, narrowText), 0));
            }
            // Scribbling over each source after it is inserted proves the vectors hold their own
            // copies. Those copies must also survive the reallocations that six insertions cause.
            Native.Scribble(wideText, 2);
            Native.Scribble(narrowText, 1);
        }
        Xunit.Assert.True(*(std.hq**)wide + texts.Length == *(std.hq**)((nint)wide + 4));
        Xunit.Assert.True(*(std.gx**)narrow + texts.Length == *(std.gx**)((nint)narrow + 4));
        for (int i = 0; i < texts.Length; i++) {
            Xunit.Assert.Equal(texts[i], Module1.qqg(*(std.hq**)wide + i));
            Xunit.Assert.Equal(texts[i], Module1.qqd(*(std.gx**)narrow + i, 0));
        }
    }

    [Xunit.Fact]
    public void DoubleVectorGrowsThenTidies() {
        std.bkq* vector = Module1.ConstructDoubleVector((std.bkq*)Native.Zeroed(12));
        for (int i = 0; i < 10; i++) {
            double value = i * 1.5;
            Module1.PushBackDouble(vector, &value);
        }
        Xunit.Assert.Equal(new double[] { 0, 1.5, 3, 4.5, 6, 7.5, 9, 10.5, 12, 13.5 }, new System.Span<double>(*(double**)vector, 10).ToArray());
        Xunit.Assert.True(*(double**)vector + 10 == *(double**)((nint)vector + 4));
        // Ten pushes grow the capacity through 1, 2, 3, 4, 6, 9 and 13, so the capacity end lies
        // 13 elements past the start.
        Xunit.Assert.True(*(double**)vector + 13 == *(double**)((nint)vector + 8));
        Module1.TidyDoubleVector(vector);
        Xunit.Assert.True(Native.Holds(vector, 12, (byte)0));
    }
}
