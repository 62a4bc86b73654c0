/// <summary>
/// Loading Module1 must leave hec and hdv distinct and non-null, hdq, hfc and hex equal to hec, and
/// hez equal to hdv.
/// </summary>
public unsafe class UnitStartTests {
    [Xunit.Fact]
    public void LoadingTheModuleSetsTheUnitGlobals() {
        Xunit.Assert.True(Module1.hec != null && Module1.hdv != null && Module1.hec != Module1.hdv);
        Xunit.Assert.True(Module1.hdq == Module1.hec && Module1.hfc == Module1.hec && Module1.hex == Module1.hec);
        Xunit.Assert.True(Module1.hez == Module1.hdv);
    }
}
