internal partial class Module1 {
    /// <summary>
    /// Scans at most _N characters from _S and returns a pointer to the first one equal to _C, or
    /// null when none matches. With _N of 0 the loop never runs, so null comes back without any
    /// memory being read.
    /// </summary>
    internal static unsafe char* wmemchr(char* _S, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _C, uint _N) {
        while (_N > 0) {
            if (*_S == _C) {
                return _S;
            }
            _S++;
            _N--;
        }
        return null;
    }
    internal static unsafe void SetRunningOnServer([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isRunningOnServer) {
        // The flag is written to a static property of SimboxManager, so it is not tied to any one
        // caller.
        Simbox.Client.SimboxManager.IsRunningOnServer = isRunningOnServer;
    }
    /// <summary>
    /// Converts the native folder string with qqg and asks SimboxManager for the scenario bytes. On
    /// Result.Ok it writes the byte count to *size and a newly obtained native buffer to
    /// *bufferCpp. On any other result neither output is written, so callers must check the
    /// returned code before reading them. The managed result is cast to the native enum by number,
    /// so both enums must keep the same numeric values.
    /// </summary>
    internal static unsafe Simbox.ClientCpp.Result LoadScenario(std.hq* folderCpp, sbyte** bufferCpp, int* size) {
        byte[] scenario = null;
        Simbox.Client.Result result = Simbox.Client.SimboxManager.LoadScenario(qqg(folderCpp), ref scenario);
        if (result == Simbox.Client.Result.Ok) {
            *size = scenario.Length;
            *bufferCpp = (sbyte*)rli((uint)scenario.Length);
            // The managed array is copied because native code cannot keep a reference to it. *size
            // tells the caller how many bytes in the buffer are valid.
            System.Runtime.InteropServices.Marshal.Copy(scenario, 0, (nint)(*bufferCpp), scenario.Length);
        }
        return (Simbox.ClientCpp.Result)result;
    }
    internal static unsafe Simbox.ClientCpp.Result RemoveScenario(std.hq* folderCpp) {
        return (Simbox.ClientCpp.Result)Simbox.Client.SimboxManager.RemoveScenario(qqg(folderCpp));
    }
    internal static unsafe Simbox.ClientCpp.Result ImportScenarios(std.hq* fileCpp) {
        return (Simbox.ClientCpp.Result)Simbox.Client.SimboxManager.ImportScenarios(qqg(fileCpp), "");
    }
    internal static unsafe Simbox.ClientCpp.Result CheckLicense(std.hq* fileCpp) {
        return (Simbox.ClientCpp.Result)Simbox.Client.SimboxManager.CheckLicense(qqe(fileCpp));
    }
    internal static unsafe void InitDeviceId(std.gx* productNameCpp, double productVersion) {
        Simbox.Client.SimboxManager.InitDeviceId(qqd(productNameCpp, 0), productVersion);
    }
    internal static unsafe void FreeBuffer(byte* bufferCpp) {
        // Frees with Marshal.FreeHGlobal, so the pointer must come from the HGlobal heap. A null
        // pointer makes FreeHGlobal do nothing.
        System.Runtime.InteropServices.Marshal.FreeHGlobal((nint)bufferCpp);
    }
    internal static void SyncAbort() {
        Simbox.Client.SimboxManager.SyncAbort();
    }
    /// <summary>
    /// The vector is three 32-bit pointers: first at offset 0, last at 4 and end of capacity at 8.
    /// Each 152-byte ScenarioInfo in [first, last) goes through qqn, then last is set back to
    /// first. The vector ends up empty, while end, and so the capacity, stays as it was. An empty
    /// vector skips both the loop and the reset.
    /// </summary>
    internal static unsafe void ClearScenarioVector(std.coz* vector) {
        Simbox.ClientCpp.ScenarioInfo* ptr = *(Simbox.ClientCpp.ScenarioInfo**)vector;
        Simbox.ClientCpp.ScenarioInfo* end = *(Simbox.ClientCpp.ScenarioInfo**)((nint)vector + 4);
        if (ptr != end) {
            do {
                qqn(ptr);
                // Pointers step in bytes because 152 is the size of one ScenarioInfo here. A
                // change to that size must be mirrored at every 152 in this class, including the
                // 28256363 limit derived from it.
                ptr = (Simbox.ClientCpp.ScenarioInfo*)((nint)ptr + 152);
            } while (ptr != end);
            *(int*)((nint)vector + 4) = *(int*)vector;
        }
    }
    internal static unsafe void PushBackScenario(std.coz* vector, Simbox.ClientCpp.ScenarioInfo* _Val) {
        // Same as EmplaceBackScenario, but the pointer to the new element is dropped.
        EmplaceBackScenario(vector, _Val);
    }
    internal static unsafe void TidyScenarioVector(std.coz* vector) {
        qrt(vector);
    }
    internal static unsafe std.coz* ConstructScenarioVector(std.coz* vector, std.coz* _Right) {
        // Takes over _Right's three pointers and zeroes them in _Right, which is left as an empty
        // vector. All three are read before anything is written to vector, so passing the same
        // address for both leaves that vector unchanged.
        Simbox.ClientCpp.ScenarioInfo* end = *(Simbox.ClientCpp.ScenarioInfo**)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        Simbox.ClientCpp.ScenarioInfo* last = *(Simbox.ClientCpp.ScenarioInfo**)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        Simbox.ClientCpp.ScenarioInfo* first = *(Simbox.ClientCpp.ScenarioInfo**)_Right;
        *(int*)_Right = 0;
        *(Simbox.ClientCpp.ScenarioInfo**)vector = first;
        *(Simbox.ClientCpp.ScenarioInfo**)((nint)vector + 4) = last;
        *(Simbox.ClientCpp.ScenarioInfo**)((nint)vector + 8) = end;
        return vector;
    }
    /// <summary>
    /// Null first, last and end form the empty state: first equals last, and the capacity (end −
    /// first) / 152 is 0.
    /// </summary>
    internal static unsafe std.coz* ConstructScenarioVector(std.coz* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    internal static unsafe void PushBackString(std.apu* vector, std.hq* _Val) {
        // last at offset 4 is compared with end at offset 8. If they differ, there is spare
        // capacity and qsq is used. If they are equal, the buffer is full or was never allocated
        // (both null), and qsr also receives the current last.
        uint last = (uint)(*(int*)((nint)vector + 4));
        if ((int)last != *(int*)((nint)vector + 8)) {
            qsq(vector, _Val);
        } else {
            qsr(vector, last, _Val);
        }
    }
    internal static unsafe std.cpa* GetScenarioAllocator(std.coz* vector) {
        // The allocator is taken to sit at offset 0, so the same address is returned under the
        // allocator type. The pair overloads below work the same way.
        return (std.cpa*)vector;
    }
    internal static unsafe std.cpa* GetScenarioAllocator(std.cpb* pair) {
        return (std.cpa*)pair;
    }
    /// <summary>
    /// Runs qqn on each element of [_First, _Last) in increasing address order. The storage itself
    /// is not freed here.
    /// </summary>
    internal static unsafe void DestroyScenarioRange(Simbox.ClientCpp.ScenarioInfo* _First, Simbox.ClientCpp.ScenarioInfo* _Last, std.cpa* _Al) {
        if (_First != _Last) {
            do {
                qqn(_First);
                _First = (Simbox.ClientCpp.ScenarioInfo*)((nint)_First + 152);
            } while (_First != _Last);
        }
    }
    /// <summary>
    /// If last differs from end, qqm is called with the slot at last and value, last advances by
    /// one element and the filled slot is returned. Example: first 0x1000, last 0x1130, end 0x1260
    /// has room, so the slot is 0x1130 and last becomes 0x11C8. If last equals end, qsn gets the
    /// vector, the current last and value.
    /// </summary>
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* EmplaceBackScenario(std.coz* vector, Simbox.ClientCpp.ScenarioInfo* value) {
        Simbox.ClientCpp.ScenarioInfo** lastLocation = (Simbox.ClientCpp.ScenarioInfo**)((nint)vector + 4);
        uint last = (uint)(*lastLocation);
        if ((int)last != *(int*)((nint)vector + 8)) {
            qqm(*lastLocation, value);
            // The result is read before last advances, so it points at the filled slot rather than
            // one past it.
            Simbox.ClientCpp.ScenarioInfo* result = *lastLocation;
            *lastLocation = (Simbox.ClientCpp.ScenarioInfo*)((nint)(*lastLocation) + 152);
            return result;
        }
        return qsn(vector, last, value);
    }
    internal static unsafe std.cpa* ForwardScenarioAllocator(std.cpa* _Arg) {
        return _Arg;
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* ExchangeScenarioPointer(Simbox.ClientCpp.ScenarioInfo** _Val, void** _New_val) {
        // Exchange: *_New_val is stored into *_Val and the previous pointer is returned. Neither
        // pointed-to element is touched.
        void* old = *(void**)_Val;
        *(void**)_Val = *_New_val;
        return (Simbox.ClientCpp.ScenarioInfo*)old;
    }
    /// <summary>
    /// Copies three pointer words from _Val2, _Val3 and _Val4 into offsets 0, 4 and 8. The tag and
    /// _Val1 only select this overload and are not stored.
    /// </summary>
    internal static unsafe std.cpb* ConstructScenarioPair(std.cpb* pair, std._One_then_variadic_args_t tag, std.cpa* _Val1, Simbox.ClientCpp.ScenarioInfo** _Val2, Simbox.ClientCpp.ScenarioInfo** _Val3, Simbox.ClientCpp.ScenarioInfo** _Val4) {
        *(int*)pair = *(int*)_Val2;
        *(int*)((nint)pair + 4) = *(int*)_Val3;
        *(int*)((nint)pair + 8) = *(int*)_Val4;
        return pair;
    }
    internal static unsafe std.cpb* ConstructScenarioPair(std.cpb* pair, std._Zero_then_variadic_args_t tag) {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        *(int*)((nint)pair + 8) = 0;
        return pair;
    }
    internal static unsafe std.hq* EmplaceBackString(std.apu* vector, std.hq* _Val) {
        uint last = (uint)(*(int*)((nint)vector + 4));
        return (((int)last == *(int*)((nint)vector + 8)) ? qsr(vector, last, _Val) : qsq(vector, _Val));
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.cpa* ConstructScenarioAllocator(std.cpa* allocator, std.cpa* other) {
        return allocator;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringBitmapMatch(std.cpc* bitmap, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch) {
        return _Ch < 256 && *((byte*)bitmap + _Ch) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringBitmapMark(std.cpc* bitmap, char* _First, char* _Last) {
        while (_First != _Last) {
            char c = *_First;
            if (c >= 256) {
                return false;
            }
            *((byte*)bitmap + (byte)c) = 1;
            _First++;
        }
        return true;
    }
    /// <summary>
    /// Fills the same three-pointer layout the vector uses: first at 0, last at 4, end at 8.
    /// </summary>
    internal static unsafe std.cpd* ConstructScenarioVectorData(std.cpd* data, Simbox.ClientCpp.ScenarioInfo* _First, Simbox.ClientCpp.ScenarioInfo* _Last, Simbox.ClientCpp.ScenarioInfo* _End) {
        *(Simbox.ClientCpp.ScenarioInfo**)data = _First;
        *(Simbox.ClientCpp.ScenarioInfo**)((nint)data + 4) = _Last;
        *(Simbox.ClientCpp.ScenarioInfo**)((nint)data + 8) = _End;
        return data;
    }
    internal static unsafe std.cpd* ConstructScenarioVectorData(std.cpd* data) {
        *(int*)data = 0;
        *(int*)((nint)data + 4) = 0;
        *(int*)((nint)data + 8) = 0;
        return data;
    }
    internal static unsafe std.cpa* ConstructScenarioAllocator(std.cpa* allocator) {
        return allocator;
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* AddressOfScenario(Simbox.ClientCpp.ScenarioInfo* _Ptr) {
        return _Ptr;
    }
    internal static unsafe void DestroyScenario(std.cpa* _Al, Simbox.ClientCpp.ScenarioInfo* _Ptr) {
        qqn(_Ptr);
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* ForwardScenario(Simbox.ClientCpp.ScenarioInfo* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// This is the fast path of EmplaceBackScenario without the capacity check. The slot at last is
    /// written unconditionally, so the caller must first make sure last is below end.
    /// </summary>
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* EmplaceBackScenarioUnchecked(std.coz* vector, Simbox.ClientCpp.ScenarioInfo* value) {
        Simbox.ClientCpp.ScenarioInfo** pointer = (Simbox.ClientCpp.ScenarioInfo**)((nint)vector + 4);
        qqm(*pointer, value);
        Simbox.ClientCpp.ScenarioInfo* result = *pointer;
        *pointer = (Simbox.ClientCpp.ScenarioInfo*)((nint)result + 152);
        return result;
    }
    internal static unsafe std.cpa* MoveScenarioAllocator(std.cpa* _Arg) {
        return _Arg;
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo** ForwardScenarioPointer(Simbox.ClientCpp.ScenarioInfo** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Runs qqn on scenario and, when bit 0 of flags is set, also releases its 152 bytes with
    /// delete. With bit 0 clear, the memory stays allocated. The same address is returned either
    /// way.
    /// </summary>
    internal static unsafe void* DeleteScenario(Simbox.ClientCpp.ScenarioInfo* scenario, uint flags) {
        qqn(scenario);
        if ((flags & 1) != 0) {
            delete((void*)scenario, 152u);
        }
        return scenario;
    }
    internal static unsafe void OrphanScenarioRange(std.coz* vector, Simbox.ClientCpp.ScenarioInfo* first, Simbox.ClientCpp.ScenarioInfo* last) {
    }
    /// <summary>
    /// The growth policy adds half of the current capacity, capped at the maximum, and the result
    /// is never less than _Newsize. Example: with a capacity of 10, half is 5, so the result is 15,
    /// or _Newsize if that is larger.
    /// </summary>
    internal static unsafe uint CalculateScenarioGrowth(std.coz* vector, uint _Newsize) {
        // Capacity comes from the byte distance between end and first. Example: 1520 bytes gives
        // 10 slots.
        uint capacity = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 152);
        uint half = capacity >> 1;
        // This is written as a subtraction so that capacity + half cannot overflow. 28256363 is the
        // largest count whose byte size, count × 152, still fits the allocation limit.
        if (capacity > 28256363 - half) {
            return 28256363u;
        }
        uint grown = half + capacity;
        // Example: capacity 0 gives half 0 and grown 0, so _Newsize wins. Capacity 1 also gives
        // half 0, so growth from 1 element depends on _Newsize alone.
        return (grown >= _Newsize) ? grown : _Newsize;
    }
    internal static unsafe uint ScenarioVectorMaxSize(std.coz* vector) {
        // This is the same limit used by the growth and allocation checks. With it, 28256363 × 152
        // = 4294967176 stays below uint.MaxValue (4294967295).
        return 28256363u;
    }
    /// <summary>
    /// Linear search over _Count characters for the value at _Ch, which is read through the pointer
    /// on every step. Returns a pointer to the match, or null when nothing matches or _Count is 0.
    /// </summary>
    internal static unsafe char* CharTraitsFind(char* _First, uint _Count, char* _Ch) {
        char* ptr = _First;
        for (uint remaining = _Count; remaining > 0; remaining--) {
            if (*ptr == *_Ch) {
                return ptr;
            }
            ptr++;
        }
        return null;
    }
    internal static unsafe std.cpa* GetConstScenarioAllocator(std.coz* vector) {
        return (std.cpa*)vector;
    }
    internal static unsafe uint ScenarioVectorCapacity(std.coz* vector) {
        // Counts slots up to end, not constructed elements; a count of elements would use last at
        // offset 4.
        return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 152);
    }
    internal static unsafe uint ScenarioAllocatorMaxSize(std.cpa* allocator) {
        return 28256363u;
    }
    internal static unsafe std.cpa* GetConstScenarioAllocator(std.cpb* pair) {
        return (std.cpa*)pair;
    }
    internal static unsafe void ConstructScenario(std.cpa* _Al, Simbox.ClientCpp.ScenarioInfo* _Ptr, Simbox.ClientCpp.ScenarioInfo* _Val) {
        qqm(_Ptr, _Val);
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* AllocateScenarios(std.cpa* _Al, uint* _Count) {
        // The count is read through the pointer as an int and reinterpreted as uint before it is
        // handed to AllocateScenarioStorage.
        return AllocateScenarioStorage(_Al, (uint)(*(int*)_Count));
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* UnwrapScenarioIterator(Simbox.ClientCpp.ScenarioInfo** _It) {
        return *_It;
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* ReleaseScenarioBackout(std.cpf* backout) {
        // Moves first up to last, so a later DestroyScenarioBackout sees an empty range and
        // destroys nothing. It returns last, the end of the constructed elements. Call it only
        // once every element is in place, or the unreleased ones will be destroyed.
        Simbox.ClientCpp.ScenarioInfo* result = *(Simbox.ClientCpp.ScenarioInfo**)((nint)backout + 4);
        *(Simbox.ClientCpp.ScenarioInfo**)backout = result;
        return result;
    }
    internal static unsafe void DestroyScenarioBackout(std.cpf* backout) {
        // Destroys the elements from first up to last: those added since ConstructScenarioBackout
        // and not yet released. After ReleaseScenarioBackout this loop does not run.
        Simbox.ClientCpp.ScenarioInfo* end = *(Simbox.ClientCpp.ScenarioInfo**)((nint)backout + 4);
        Simbox.ClientCpp.ScenarioInfo* ptr = *(Simbox.ClientCpp.ScenarioInfo**)backout;
        if (ptr != end) {
            do {
                qqn(ptr);
                ptr = (Simbox.ClientCpp.ScenarioInfo*)((nint)ptr + 152);
            } while (ptr != end);
        }
    }
    /// <summary>
    /// Starts with first and last both at _Dest, an empty range. Each EmplaceScenarioBackout grows
    /// it by one element, and the allocator pointer is kept at offset 8.
    /// </summary>
    internal static unsafe std.cpf* ConstructScenarioBackout(std.cpf* backout, Simbox.ClientCpp.ScenarioInfo* _Dest, std.cpa* _Al_) {
        *(Simbox.ClientCpp.ScenarioInfo**)backout = _Dest;
        *(Simbox.ClientCpp.ScenarioInfo**)((nint)backout + 4) = _Dest;
        *(std.cpa**)((nint)backout + 8) = _Al_;
        return backout;
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* AllocateScenarioStorage(std.cpa* _Al, uint _Count) {
        // The guard keeps _Count * 152 from wrapping a 32-bit uint.
        if (_Count > 28256363) {
            hyq();
        }
        uint bytes = _Count * 152;
        void* result;
        // Example: 26 elements (3952 bytes) go to @new and 27 elements (4104 bytes) go to hyr. A
        // count of 0 returns null with no allocation.
        if (bytes >= 4096) {
            result = hyr(bytes);
        } else if (bytes != 0) {
            result = @new(bytes);
        } else {
            result = null;
        }
        return (Simbox.ClientCpp.ScenarioInfo*)result;
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* UnfancyScenario(Simbox.ClientCpp.ScenarioInfo* _Arg) {
        return _Arg;
    }
    internal static unsafe void EmplaceScenarioBackout(std.cpf* backout, Simbox.ClientCpp.ScenarioInfo* value) {
        Simbox.ClientCpp.ScenarioInfo** pointer = (Simbox.ClientCpp.ScenarioInfo**)((nint)backout + 4);
        // sli is called on the slot at last with value, then last moves forward 152 bytes. last
        // therefore always marks the end of the elements this backout holds.
        sli(*pointer, value);
        *pointer = (Simbox.ClientCpp.ScenarioInfo*)((nint)(*pointer) + 152);
    }
    internal static uint GetScenarioByteCount(uint _Count) {
        // Same limit as AllocateScenarioStorage, so the product below cannot wrap.
        if (_Count > 28256363) {
            hyq();
        }
        return _Count * 152;
    }
    internal static unsafe Simbox.ClientCpp.ScenarioInfo* MoveScenario(Simbox.ClientCpp.ScenarioInfo* _Arg) {
        return _Arg;
    }
    internal static unsafe void CopyConstructScenario(std.cpa* _Al, Simbox.ClientCpp.ScenarioInfo* _Ptr, Simbox.ClientCpp.ScenarioInfo* value) {
        sli(_Ptr, value);
    }
    internal static unsafe void* @new(uint size, void* _Where, af.__clr_placement_new_t tag) {
        // Placement form: no memory is obtained, and _Where comes back unchanged so construction
        // happens in storage the caller already has.
        return _Where;
    }
    internal static unsafe void RegisterSimboxCleanup() {
        // Registers qvb with _atexit_m so it runs when the module shuts down.
        _atexit_m((delegate*<void>)(&qvb));
    }
    internal static unsafe void InitializeSimboxModule() {
        itp();
    }
    internal static unsafe void ReportError(ClientWarningManager* self, sbyte* aMsg) {
        // Builds a managed string from the null-terminated byte string and hands it to the
        // ClientWarningManager singleton.
        NetDataLib.ClientWarningManager.get().reportError(new string(aMsg));
    }
    internal static unsafe void ReportError(ClientWarningManager* self, std.gx* aMsg) {
        // A narrow string keeps its text inline at offset 0 while the capacity at offset 20 is 15
        // or less. Above 15, offset 0 holds a pointer to the heap text. Example: capacity 15 is
        // read inline, and capacity 31 follows the pointer. The text must be null-terminated,
        // because the size is not passed on.
        sbyte* value = (sbyte*)aMsg;
        if ((uint)(*(int*)((nint)aMsg + 20)) > 15u) {
            value = *(sbyte**)aMsg;
        }
        NetDataLib.ClientWarningManager.get().reportError(new string(value));
    }
    internal static unsafe void ReportError(ClientWarningManager* self, std.hq* aMsg) {
        // Wide layout of the same choice: the inline buffer holds up to 7 characters, so a
        // capacity above 7 means offset 0 is a pointer.
        char* value = (char*)aMsg;
        if ((uint)(*(int*)((nint)aMsg + 20)) > 7u) {
            value = *(char**)aMsg;
        }
        NetDataLib.ClientWarningManager.get().reportError(new string(value));
    }
    internal static unsafe void Initialize(ClientWarningManager* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsServer, void* pPrivateData) {
        *(void**)((nint)self + 4) = pPrivateData;
        NetDataLib.ClientWarningManager.get().initialize(bIsServer);
    }
    internal static unsafe void ReportTrace(ClientWarningManager* self, sbyte* aMsg) {
        NetDataLib.ClientWarningManager.get().reportTrace(new string(aMsg));
    }
    internal static unsafe void Flush(ClientWarningManager* self) {
        NetDataLib.ClientWarningManager.get().flush();
    }
    internal static unsafe void ReportTrace(ClientWarningManager* self, std.gx* aMsg) {
        // Same inline-or-heap choice as the narrow ReportError; only the target method differs.
        sbyte* value = (sbyte*)aMsg;
        if ((uint)(*(int*)((nint)aMsg + 20)) > 15u) {
            value = *(sbyte**)aMsg;
        }
        NetDataLib.ClientWarningManager.get().reportTrace(new string(value));
    }
    internal static unsafe void ReportTrace(ClientWarningManager* self, std.hq* aMsg) {
        char* value = (char*)aMsg;
        if ((uint)(*(int*)((nint)aMsg + 20)) > 7u) {
            value = *(char**)aMsg;
        }
        NetDataLib.ClientWarningManager.get().reportTrace(new string(value));
    }
    internal static unsafe void ReportException(ClientWarningManager* self, sbyte* aMsg) {
        NetDataLib.ClientWarningManager.get().reportException(new string(aMsg));
    }
    internal static unsafe void ReportWarning(ClientWarningManager* self, ClientWarningManager.warning_enum aWarningId, std.gx* aMsg) {
        sbyte* value = (sbyte*)aMsg;
        if ((uint)(*(int*)((nint)aMsg + 20)) > 15u) {
            value = *(sbyte**)aMsg;
        }
        NetDataLib.ClientWarningManager.get().reportWarning(aWarningId, new string(value));
    }
    internal static unsafe void ReportWarning(ClientWarningManager* self, ClientWarningManager.warning_enum aWarningId, std.hq* aMsg) {
        char* value = (char*)aMsg;
        if ((uint)(*(int*)((nint)aMsg + 20)) > 7u) {
            value = *(char**)aMsg;
        }
        NetDataLib.ClientWarningManager.get().reportWarning(aWarningId, new string(value));
    }
    internal static unsafe void ReportWarning(ClientWarningManager* self, ClientWarningManager.warning_enum aWarningId, sbyte* aParameters, sbyte* aTargetSite, sbyte* aStackTrace, sbyte* aDestination, ClientWarningManager.source_enum aSource, ClientWarningManager.prio_enum aPrio) {
        // The C strings are converted in argument order. Each must be null-terminated, and a null
        // pointer gives an empty string.
        NetDataLib.ClientWarningManager.get().reportWarning(aWarningId, new string(aParameters), new string(aTargetSite), new string(aStackTrace), new string(aDestination), aPrio);
    }
    internal static unsafe void ReportThreadedWarning(ClientWarningManager* self, ClientWarningManager.warning_enum aWarningId, sbyte* aParameters, sbyte* aTargetSite, sbyte* aStackTrace, sbyte* aDestination, ClientWarningManager.source_enum aSource, ClientWarningManager.prio_enum aPrio) {
        NetDataLib.ClientWarningManager.get().reportThreadedWarning(aWarningId, new string(aParameters), new string(aTargetSite), new string(aStackTrace), new string(aDestination), aPrio);
    }
    internal static unsafe void ReportWarning(ClientWarningManager* self, ClientWarningManager.warning_enum aWarningId, sbyte* aParameters, sbyte* aTargetSite, sbyte* aStackTrace, sbyte* aDestination) {
        NetDataLib.ClientWarningManager.get().reportWarning(aWarningId, new string(aParameters), new string(aTargetSite), new string(aStackTrace), new string(aDestination));
    }
    internal static unsafe void* @new(uint size, void* _Where, bi.__clr_placement_new_t tag) {
        return _Where;
    }
    internal static unsafe long Time64(long* _Time) {
        return _time64(_Time);
    }
    internal static unsafe int GmTime64(tm* _Tm, long* _Time) {
        // Returns the CRT error code: 0 on success, nonzero when the time cannot be converted.
        return _gmtime64_s(_Tm, _Time);
    }
    internal static unsafe int LocalTime64(tm* _Tm, long* _Time) {
        return _localtime64_s(_Tm, _Time);
    }
    internal static unsafe void RegisterWarningCleanup() {
        _atexit_m((delegate*<void>)(&qxi));
    }
    internal static unsafe void InitializeWarningModule() {
        itp();
    }
    internal static unsafe void InitializeFirstModuleGlobal() {
        hec = rid();
    }
    internal static unsafe void InitializeSecondModuleGlobal() {
        hdq = rid();
    }
    internal static unsafe void InitializeThirdModuleGlobal() {
        hdv = rie();
    }
    internal static unsafe void SetMasterTimeOffset(MasterManager* self, int value) {
        // A value of 0 leaves the stored offset unchanged. Otherwise the difference from the
        // current _time64 seconds is stored as a 64-bit number at offset 3576. Example: value 1000
        // while _time64 returns 900 stores 100.
        if (value != 0) {
            *(long*)((nint)self + 3576) = value - _time64(null);
        }
    }
    /// <summary>
    /// Reads the size at offset 16 and picks the inline or heap buffer by the capacity at offset
    /// 20, as ReportError does. It returns the index of the first match at or after _Off. It
    /// returns uint.MaxValue when _Off is at or past the size or nothing matches. Example: "abc"
    /// with 'c' and _Off 1 checks indexes 1 and 2 and returns 2.
    /// </summary>
    internal static unsafe uint FindCharInString(std.hq* str, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch, uint _Off) {
        char* chars = (char*)str;
        if ((uint)(*(int*)((nint)str + 20)) > 7u) {
            chars = *(char**)str;
        }
        uint size = (uint)(*(int*)((nint)str + 16));
        if (_Off < size) {
            uint remaining = size - _Off;
            char* ptr = chars + _Off;
            while (remaining > 0) {
                if (*ptr == _Ch) {
                    // The index is measured from the buffer start, not from _Off.
                    return (uint)(ptr - chars);
                }
                ptr++;
                remaining--;
            }
        }
        return uint.MaxValue;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SentryIsOk(std.kz.sentry* sentry) {
        return *(byte*)((nint)sentry + 4) != 0;
    }
    internal static unsafe uint TraitsFindChar(char* _Haystack, uint _Hay_size, uint _Start_at, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch) {
        // Same search on a raw buffer. Example: _Hay_size 5 with _Start_at 5 returns uint.MaxValue
        // without reading.
        if (_Start_at < _Hay_size) {
            uint remaining = _Hay_size - _Start_at;
            char* ptr = _Haystack + _Start_at;
            while (remaining > 0) {
                if (*ptr == _Ch) {
                    return (uint)(ptr - _Haystack);
                }
                ptr++;
                remaining--;
            }
        }
        return uint.MaxValue;
    }
    internal static unsafe std.hq* InsertString(std.hq* str, uint _Off, std.hq* _Right) {
        char* value = (char*)_Right;
        if ((uint)(*(int*)((nint)_Right + 20)) > 7u) {
            value = *(char**)_Right;
        }
        // The count passed to krh is _Right's stored size at offset 16, not a scan for a
        // terminator.
        return krh(str, _Off, value, (uint)(*(int*)((nint)_Right + 16)));
    }
    internal static unsafe void* @new(uint size, void* _Where, bh.__clr_placement_new_t tag) {
        return _Where;
    }
    internal static unsafe void RegisterEcgCleanup() {
        _atexit_m((delegate*<void>)(&ral));
    }
    internal static unsafe void InitializeEcgModule() {
        itp();
    }
    internal static unsafe void InitializeFirstEcgGlobal() {
        hfc = rid();
    }
    internal static unsafe void InitializeSecondEcgGlobal() {
        hex = rid();
    }
    internal static unsafe void InitializeThirdEcgGlobal() {
        hez = rie();
    }
    internal static unsafe std.csb* GetEcgInfoVector(UnifiedEcgManager* manager) {
        return (std.csb*)manager;
    }
    internal static unsafe int GetEcgCount() {
        std.csg* ecgInfos = (std.csg*)scv();
        // ECG entries are 112 bytes, so the count is (last − first) / 112. Example: 336 bytes
        // gives 3.
        return (*(int*)((nint)ecgInfos + 4) - *(int*)ecgInfos) / 112;
    }
    internal static unsafe void MarshalString(string s, std.gx* os) {
        // Makes an ANSI copy of s on the HGlobal heap and measures it up to its zero terminator.
        // Pointer and length go to hnd, then the copy is freed at once, so hnd must take what it
        // needs before it returns. An empty string skips the loop and passes length 0.
        sbyte* copy = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s).ToPointer();
        sbyte* end = copy;
        if (*copy != 0) {
            do {
                end++;
            } while (*end != 0);
        }
        hnd(os, copy, (uint)(end - copy));
        System.Runtime.InteropServices.Marshal.FreeHGlobal((nint)copy);
    }
    internal static unsafe void PushBackDouble(std.bkq* vector, double* _Val) {
        rbx(vector, _Val);
    }
    internal static unsafe void TidyDoubleVector(std.bkq* vector) {
        rbn(vector);
    }
    internal static unsafe std.bkq* ConstructDoubleVector(std.bkq* vector, std.bkq* _Right) {
        // Same ownership transfer as the ScenarioInfo move constructor, for a vector of doubles.
        double* end = *(double**)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        double* last = *(double**)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        double* first = *(double**)_Right;
        *(int*)_Right = 0;
        *(double**)vector = first;
        *(double**)((nint)vector + 4) = last;
        *(double**)((nint)vector + 8) = end;
        return vector;
    }
    internal static unsafe std.bkq* ConstructDoubleVector(std.bkq* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    internal static unsafe void PushBackNarrowString(std.aqy* vector, std.gx* _Val) {
        EmplaceBackNarrowString(vector, _Val);
    }
    internal static unsafe std.aqy* ConstructNarrowStringVector(std.aqy* vector, std.aqy* _Right) {
        // Same ownership transfer again, for a vector of narrow strings; _Right is left empty.
        std.gx* end = *(std.gx**)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        std.gx* last = *(std.gx**)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        std.gx* first = *(std.gx**)_Right;
        *(int*)_Right = 0;
        *(std.gx**)vector = first;
        *(std.gx**)((nint)vector + 4) = last;
        *(std.gx**)((nint)vector + 8) = end;
        return vector;
    }
    internal static unsafe std.aqy* ConstructNarrowStringVector(std.aqy* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    internal static unsafe UnifiedEcgManager.EcgInfo* EcgInfoAt(std.csb* vector, uint _Pos) {
        // Returns first + _Pos × 112 with no range check, so _Pos must be below EcgInfoCount.
        // Example: first 0x2000 and _Pos 2 give 0x20E0.
        return (UnifiedEcgManager.EcgInfo*)(_Pos * 112 + (ulong)(*(int*)vector));
    }
    internal static unsafe uint EcgInfoCount(std.csb* vector) {
        return (uint)((*(int*)((nint)vector + 4) - *(int*)vector) / 112);
    }
    internal static unsafe void TidyEcgInfoVector(std.csb* vector) {
        rbp(vector);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.csb* CopyConstructEcgInfoVector(std.csb* vector, std.csb* _Right) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        std.csb* _Loc = (std.csb*)((nint)_Right + 4);
        // The vector starts empty, then rch gets _Right's element count and the addresses of its
        // first and last fields to fill it. _Right is not changed here.
        rch(vector, (uint)((*(int*)_Loc - *(int*)_Right) / 112), (UnifiedEcgManager.EcgInfo**)_Right, (UnifiedEcgManager.EcgInfo**)_Loc);
        return vector;
    }
    internal static unsafe std.bln* GetDoubleAllocator(std.bkq* vector) {
        return (std.bln*)vector;
    }
    internal static unsafe std.csc* GetEcgInfoAllocator(std.csb* vector) {
        return (std.csc*)vector;
    }
    internal static unsafe std.csc* ConstructEcgInfoAllocator(std.csc* allocator, std.csc* _Al) {
        return allocator;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.csc* CopyConstructEcgInfoAllocator(std.csc* allocator, std.csc* other) {
        return allocator;
    }
    internal static unsafe std.bln* GetDoubleAllocator(std.bmh* pair) {
        return (std.bln*)pair;
    }
    internal static unsafe std.csc* GetEcgInfoAllocator(std.cse* pair) {
        return (std.csc*)pair;
    }
    internal static unsafe std.csc* GetConstEcgInfoAllocator(std.csb* vector) {
        return (std.csc*)vector;
    }
    internal static unsafe std.csc* GetConstEcgInfoAllocator(std.cse* pair) {
        return (std.csc*)pair;
    }
    internal static unsafe double* ForwardDouble(double* _Arg) {
        return _Arg;
    }
    internal static unsafe std.bln* ForwardDoubleAllocator(std.bln* _Arg) {
        return _Arg;
    }
    internal static unsafe double* ExchangeDoublePointer(double** _Val, void** _New_val) {
        void* old = *(void**)_Val;
        *(void**)_Val = *_New_val;
        return (double*)old;
    }
    internal static unsafe std.bmh* ConstructDoublePair(std.bmh* pair, std._One_then_variadic_args_t tag, std.bln* _Val1, double** _Val2, double** _Val3, double** _Val4) {
        *(int*)pair = *(int*)_Val2;
        *(int*)((nint)pair + 4) = *(int*)_Val3;
        *(int*)((nint)pair + 8) = *(int*)_Val4;
        return pair;
    }
    internal static unsafe std.bmh* ConstructDoublePair(std.bmh* pair, std._Zero_then_variadic_args_t tag) {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        *(int*)((nint)pair + 8) = 0;
        return pair;
    }
    internal static unsafe std.gx* EmplaceBackNarrowString(std.aqy* vector, std.gx* value) {
        // Narrow strings take 24 bytes each here. If last equals end, rcz gets the vector, the
        // current last and value. Otherwise hmj is called on the slot at last, and last advances
        // by 24. Example: last 0x3000 with room becomes 0x3018.
        std.gx** lastLocation = (std.gx**)((nint)vector + 4);
        uint last = (uint)(*lastLocation);
        if ((int)last == *(int*)((nint)vector + 8)) {
            return rcz(vector, last, value);
        }
        hmj(*lastLocation, value);
        std.gx* result = *lastLocation;
        *lastLocation = (std.gx*)((nint)result + 24);
        return result;
    }
    internal static unsafe std.ato* ForwardNarrowStringAllocator(std.ato* _Arg) {
        return _Arg;
    }
    internal static unsafe std.auz* ConstructNarrowStringPair(std.auz* pair, std._One_then_variadic_args_t tag, std.ato* _Val1, std.gx** _Val2, std.gx** _Val3, std.gx** _Val4) {
        *(int*)pair = *(int*)_Val2;
        *(int*)((nint)pair + 4) = *(int*)_Val3;
        *(int*)((nint)pair + 8) = *(int*)_Val4;
        return pair;
    }
    internal static unsafe std.auz* ConstructNarrowStringPair(std.auz* pair, std._Zero_then_variadic_args_t tag) {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        *(int*)((nint)pair + 8) = 0;
        return pair;
    }
    /// <summary>
    /// The allocator argument is not stored; the three pointers start null, giving an empty vector.
    /// </summary>
    internal static unsafe std.cse* ConstructEcgInfoPair(std.cse* pair, std._One_then_variadic_args_t tag, std.csc* _Val1) {
        *(int*)pair = 0;
        *(int*)((nint)pair + 4) = 0;
        *(int*)((nint)pair + 8) = 0;
        return pair;
    }
    internal static unsafe void DestroyDoubleRange(double* _First, double* _Last, std.bln* _Al) {
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bln* ConstructDoubleAllocator(std.bln* allocator, std.bln* other) {
        return allocator;
    }
    internal static unsafe void FreeEcgInfoStorage(std.csf* storage) {
        uint first = (uint)(*(int*)storage);
        // rbp is called only when the first pointer is nonzero, so empty storage needs no call.
        if (first != 0) {
            rbp(first);
        }
    }
    internal static unsafe std.bpn* ConstructDoubleVectorData(std.bpn* data, double* _First, double* _Last, double* _End) {
        *(double**)data = _First;
        *(double**)((nint)data + 4) = _Last;
        *(double**)((nint)data + 8) = _End;
        return data;
    }
    internal static unsafe std.bpn* ConstructDoubleVectorData(std.bpn* data) {
        *(int*)data = 0;
        *(int*)((nint)data + 4) = 0;
        *(int*)((nint)data + 8) = 0;
        return data;
    }
    internal static unsafe std.bln* ConstructDoubleAllocator(std.bln* allocator) {
        return allocator;
    }
    internal static unsafe std.bda* ConstructNarrowStringVectorData(std.bda* data, std.gx* _First, std.gx* _Last, std.gx* _End) {
        *(std.gx**)data = _First;
        *(std.gx**)((nint)data + 4) = _Last;
        *(std.gx**)((nint)data + 8) = _End;
        return data;
    }
}
