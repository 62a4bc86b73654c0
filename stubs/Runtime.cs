// Stand-ins for the functions of Microsoft's C/C++ runtime that src/Module1.cs calls: heap blocks,
// exit registration, the time functions, the error categories and the std::vector and
// std::basic_string members, working on their 32-bit layouts.
internal partial class Module1 {
    private static readonly nint genericCategory = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
    private static readonly nint systemCategory = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
    internal static unsafe void* @new(uint size) {
        return System.Runtime.InteropServices.Marshal.AllocHGlobal((nint)size).ToPointer();
    }
    internal static unsafe void delete(void* block, uint size) {
        System.Runtime.InteropServices.Marshal.FreeHGlobal((nint)block);
    }
    internal static unsafe void* hyr(uint size) {
        return @new(size);
    }
    /// <summary>
    /// The count has no byte size that fits; never returns.
    /// </summary>
    internal static void hyq() {
        throw new System.OverflowException("array new length");
    }
    internal static unsafe void _atexit_m(delegate*<void> function) {
        nint address = (nint)function;
        System.AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)address)();
    }
    internal static unsafe void* rid() {
        return (void*)genericCategory;
    }
    internal static unsafe void* rie() {
        return (void*)systemCategory;
    }
    internal static unsafe long _time64(long* _Time) {
        long now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (_Time != null) {
            *_Time = now;
        }
        return now;
    }
    internal static unsafe int _gmtime64_s(tm* _Tm, long* _Time) {
        return FillTm(_Tm, _Time, System.TimeZoneInfo.Utc);
    }
    internal static unsafe int _localtime64_s(tm* _Tm, long* _Time) {
        return FillTm(_Tm, _Time, System.TimeZoneInfo.Local);
    }
    /// <summary>
    /// Fills _Tm with *_Time (seconds since 1970, UTC) as the zone shows it; 22 (EINVAL) for a
    /// null pointer or a negative time.
    /// </summary>
    private static unsafe int FillTm(tm* _Tm, long* _Time, System.TimeZoneInfo zone) {
        if (_Tm == null || _Time == null || *_Time < 0) {
            return 22;
        }
        System.DateTime time = System.TimeZoneInfo.ConvertTimeFromUtc(System.DateTime.UnixEpoch.AddSeconds(*_Time), zone);
        _Tm->tm_sec = time.Second;
        _Tm->tm_min = time.Minute;
        _Tm->tm_hour = time.Hour;
        _Tm->tm_mday = time.Day;
        _Tm->tm_mon = time.Month - 1;
        _Tm->tm_year = time.Year - 1900;
        _Tm->tm_wday = (int)time.DayOfWeek;
        _Tm->tm_yday = time.DayOfYear - 1;
        _Tm->tm_isdst = zone.IsDaylightSavingTime(time) ? 1 : 0;
        return 0;
    }
    /// <summary>
    /// Reallocating emplace of the ScenarioInfo vector at _Whereptr: the new element is built in
    /// the new storage, the old ones are moved across around it, destroyed and their storage
    /// released.
    /// </summary>
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* qsn(std.coz* vector, uint _Whereptr, Simbox.ClientCpp.ScenarioInfo* _Val) {
        Simbox.ClientCpp.ScenarioInfo* first = *(Simbox.ClientCpp.ScenarioInfo**)vector;
        Simbox.ClientCpp.ScenarioInfo* last = *(Simbox.ClientCpp.ScenarioInfo**)((nint)vector + 4);
        Simbox.ClientCpp.ScenarioInfo* where = (Simbox.ClientCpp.ScenarioInfo*)_Whereptr;
        uint size = (uint)(last - first);
        if (size == ScenarioVectorMaxSize(vector)) {
            hyq();
        }
        uint capacity = CalculateScenarioGrowth(vector, size + 1);
        std.cpa* allocator = GetScenarioAllocator(vector);
        Simbox.ClientCpp.ScenarioInfo* storage = AllocateScenarioStorage(allocator, capacity);
        Simbox.ClientCpp.ScenarioInfo* result = storage + (where - first);
        qqm(result, _Val);
        Simbox.ClientCpp.ScenarioInfo* target = storage;
        for (Simbox.ClientCpp.ScenarioInfo* ptr = first; ptr != last; ptr++, target++) {
            if (ptr == where) {
                target++;
            }
            qqm(target, ptr);
        }
        DestroyScenarioRange(first, last, allocator);
        if (first != null) {
            delete(first, ScenarioVectorCapacity(vector) * 152);
        }
        ConstructScenarioVectorData((std.cpd*)vector, storage, storage + size + 1, storage + capacity);
        return result;
    }
    internal static unsafe void qrt(std.coz* vector) {
        Simbox.ClientCpp.ScenarioInfo* first = *(Simbox.ClientCpp.ScenarioInfo**)vector;
        if (first != null) {
            DestroyScenarioRange(first, *(Simbox.ClientCpp.ScenarioInfo**)((nint)vector + 4), GetScenarioAllocator(vector));
            delete(first, ScenarioVectorCapacity(vector) * 152);
            ConstructScenarioVector(vector);
        }
    }
    /// <summary>
    /// Reallocating insert for the vectors whose elements move by copying their bytes (strings
    /// and doubles): storage for half as many again, at least one more, with the element at value
    /// copied in at where and the old ones around it; returns the new element.
    /// </summary>
    private static unsafe void* GrowVector(void* vector, uint where, void* value, uint elementSize) {
        byte* first = *(byte**)vector;
        uint used = (uint)(*(byte**)((nint)vector + 4) - first);
        uint capacity = (uint)(*(byte**)((nint)vector + 8) - first) / elementSize;
        uint grown = System.Math.Max(capacity + capacity / 2, used / elementSize + 1);
        byte* storage = (byte*)@new(grown * elementSize);
        uint before = (uint)((byte*)where - first);
        System.Buffer.MemoryCopy(first, storage, before, before);
        System.Buffer.MemoryCopy(value, storage + before, elementSize, elementSize);
        System.Buffer.MemoryCopy(first + before, storage + before + elementSize, used - before, used - before);
        if (first != null) {
            delete(first, capacity * elementSize);
        }
        *(byte**)vector = storage;
        *(byte**)((nint)vector + 4) = storage + used + elementSize;
        *(byte**)((nint)vector + 8) = storage + grown * elementSize;
        return storage + before;
    }
    internal static unsafe std.hq* qsq(std.apu* vector, std.hq* _Val) {
        std.hq** last = (std.hq**)((nint)vector + 4);
        std.hq* result = *last;
        *result = default(std.hq);
        *(int*)((nint)result + 20) = 7;
        InsertString(result, 0, _Val);
        *last = result + 1;
        return result;
    }
    internal static unsafe std.hq* qsr(std.apu* vector, uint _Whereptr, std.hq* _Val) {
        std.hq copy = default(std.hq);
        *(int*)((nint)(&copy) + 20) = 7;
        InsertString(&copy, 0, _Val);
        return (std.hq*)GrowVector(vector, _Whereptr, &copy, 24);
    }
    /// <summary>
    /// Copy-constructs a narrow string: inline when it fits, else with its own heap characters.
    /// </summary>
    internal static unsafe void hmj(std.gx* dst, std.gx* src) {
        sbyte* value = (sbyte*)src;
        if ((uint)(*(int*)((nint)src + 20)) > 15u) {
            value = *(sbyte**)src;
        }
        *dst = default(std.gx);
        *(int*)((nint)dst + 20) = 15;
        hnd(dst, value, (uint)(*(int*)((nint)src + 16)));
    }
    internal static unsafe std.gx* rcz(std.aqy* vector, uint _Whereptr, std.gx* _Val) {
        std.gx copy;
        hmj(&copy, _Val);
        return (std.gx*)GrowVector(vector, _Whereptr, &copy, 24);
    }
    internal static unsafe void rbx(std.bkq* vector, double* _Val) {
        double** last = (double**)((nint)vector + 4);
        if (*last != *(double**)((nint)vector + 8)) {
            **last = *_Val;
            (*last)++;
        } else {
            GrowVector(vector, (uint)(*last), _Val, 8);
        }
    }
    internal static unsafe void rbn(std.bkq* vector) {
        if (*(int*)vector != 0) {
            delete(*(void**)vector, (uint)(*(int*)((nint)vector + 8) - *(int*)vector));
            ConstructDoubleVector(vector);
        }
    }
    internal static unsafe void rbp(std.csb* vector) {
        FreeEcgInfoStorage((std.csf*)vector);
        ConstructEcgInfoPair((std.cse*)vector, default(std._One_then_variadic_args_t), null);
    }
    internal static void rbp(uint first) {
        System.Runtime.InteropServices.Marshal.FreeHGlobal((nint)first);
    }
    /// <summary>
    /// Storage for count EcgInfo, [*first, *last) copied into it, and the vector's three pointers
    /// set; a count of zero leaves the vector empty.
    /// </summary>
    internal static unsafe void rch(std.csb* vector, uint count, UnifiedEcgManager.EcgInfo** first, UnifiedEcgManager.EcgInfo** last) {
        if (count > uint.MaxValue / 112) {
            hyq();
        }
        if (count != 0) {
            UnifiedEcgManager.EcgInfo* storage = (UnifiedEcgManager.EcgInfo*)@new(count * 112);
            System.Buffer.MemoryCopy(*first, storage, count * 112, (byte*)(*last) - (byte*)(*first));
            *(UnifiedEcgManager.EcgInfo**)vector = storage;
            *(UnifiedEcgManager.EcgInfo**)((nint)vector + 4) = storage + count;
            *(UnifiedEcgManager.EcgInfo**)((nint)vector + 8) = storage + count;
        }
    }
    /// <summary>
    /// Inserts count chars at _Off (an offset past the size throws), growing the buffer to the
    /// heap when they do not fit; the NUL stays after the size.
    /// </summary>
    internal static unsafe std.hq* krh(std.hq* str, uint _Off, char* value, uint count) {
        uint size = (uint)(*(int*)((nint)str + 16));
        if (_Off > size) {
            throw new System.ArgumentOutOfRangeException(nameof(_Off), "invalid string position");
        }
        uint capacity = (uint)(*(int*)((nint)str + 20));
        char* buffer = (capacity > 7u) ? *(char**)str : (char*)str;
        char* target = buffer;
        if (size + count > capacity) {
            uint grown = (size + count) | 7u;
            target = (char*)@new((grown + 1) * 2);
            System.Buffer.MemoryCopy(buffer, target, _Off * 2, _Off * 2);
            *(int*)((nint)str + 20) = (int)grown;
        }
        System.Buffer.MemoryCopy(buffer + _Off, target + _Off + count, (size - _Off + 1) * 2, (size - _Off + 1) * 2);
        System.Buffer.MemoryCopy(value, target + _Off, count * 2, count * 2);
        if (target != buffer) {
            if (capacity > 7u) {
                delete(buffer, (capacity + 1) * 2);
            }
            *(char**)str = target;
        }
        *(int*)((nint)str + 16) = (int)(size + count);
        return str;
    }
    /// <summary>
    /// Assigns count chars to the narrow string, growing its buffer to the heap when they do not
    /// fit, with a NUL after them.
    /// </summary>
    internal static unsafe void hnd(std.gx* str, sbyte* ptr, uint count) {
        uint capacity = (uint)(*(int*)((nint)str + 20));
        sbyte* buffer = (capacity > 15u) ? *(sbyte**)str : (sbyte*)str;
        if (count > capacity) {
            if (capacity > 15u) {
                delete(buffer, capacity + 1);
            }
            buffer = (sbyte*)@new((count | 15u) + 1);
            *(sbyte**)str = buffer;
            *(int*)((nint)str + 20) = (int)(count | 15u);
        }
        System.Buffer.MemoryCopy(ptr, buffer, count, count);
        buffer[count] = 0;
        *(int*)((nint)str + 16) = (int)count;
    }
}
