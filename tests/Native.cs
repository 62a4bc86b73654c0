/// <summary>
/// Native memory laid out as the 32-bit native caller lays it out.
/// </summary>
internal static unsafe class Native {
    internal static void* Zeroed(int size) {
        void* block = (void*)System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
        new System.Span<byte>(block, size).Clear();
        return block;
    }
    internal static std.hq* Wide(string text) {
        return (std.hq*)Make(System.Text.Encoding.Unicode.GetBytes(text), 2);
    }
    internal static std.gx* Narrow(string text) {
        return (std.gx*)Make(System.Text.Encoding.UTF8.GetBytes(text), 1);
    }
    /// <summary>
    /// A string of 24 bytes: its characters inline while they fit, else on the heap.
    /// </summary>
    private static void* Make(byte[] chars, int charSize) {
        byte* str = (byte*)Zeroed(24);
        byte* buffer = str;
        if (chars.Length / charSize > 16 / charSize - 1) {
            buffer = (byte*)Zeroed(chars.Length + charSize);
            *(byte**)str = buffer;
        }
        System.Runtime.InteropServices.Marshal.Copy(chars, 0, (nint)buffer, chars.Length);
        *(int*)(str + 16) = chars.Length / charSize;
        *(int*)(str + 20) = System.Math.Max(chars.Length / charSize, 16 / charSize - 1);
        return str;
    }
    internal static byte* Chars(void* str, int charSize) {
        return (*(int*)((byte*)str + 20) > 16 / charSize - 1) ? *(byte**)str : (byte*)str;
    }
    /// <summary>
    /// Overwrites the string's characters, so that a copy sharing them would show it.
    /// </summary>
    internal static void Scribble(void* str, int charSize) {
        new System.Span<byte>(Chars(str, charSize), *(int*)((byte*)str + 16) * charSize).Fill((byte)'#');
    }
    /// <summary>
    /// Whether each of the block's bytes is value.
    /// </summary>
    internal static bool Holds(void* block, int size, byte value) {
        return System.MemoryExtensions.IndexOfAnyExcept(new System.Span<byte>(block, size), value) < 0;
    }
}
