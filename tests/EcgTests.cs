public unsafe class EcgTests {
    [Xunit.Fact]
    public void ManagerCopiesCountsAndTidiesItsList() {
        byte* source = (byte*)Native.Zeroed(3 * 112);
        for (int i = 0; i < 3; i++) {
            new System.Span<byte>(source + i * 112, 112).Fill((byte)(i + 1));
        }
        std.csb* right = (std.csb*)Native.Zeroed(12);
        *(byte**)right = source;
        *(byte**)((nint)right + 4) = source + 3 * 112;
        *(byte**)((nint)right + 8) = source + 3 * 112;
        std.csb* vector = Module1.GetEcgInfoVector(Module1.scv());
        Module1.CopyConstructEcgInfoVector(vector, right);
        Xunit.Assert.Equal(3, Module1.GetEcgCount());
        Xunit.Assert.Equal(3u, Module1.EcgInfoCount(vector));
        Module1.FreeEcgInfoStorage((std.csf*)right);
        Module1.FreeEcgInfoStorage((std.csf*)Native.Zeroed(12));
        for (uint i = 0; i < 3; i++) {
            byte* element = (byte*)Module1.EcgInfoAt(vector, i);
            Xunit.Assert.True(element != source + i * 112);
            Xunit.Assert.True(Native.Holds(element, 112, (byte)(i + 1)));
        }
        Module1.TidyEcgInfoVector(vector);
        Xunit.Assert.Equal(0, Module1.GetEcgCount());
        Xunit.Assert.True(*(int*)vector == 0);
    }
}
