#!/usr/bin/env bash
# Builds PROJECT (a folder with one .csproj) for 32-bit Arm .NET 8 and runs its executable in a
# 32-bit process: natively where the processor runs 32-bit Arm code, else under qemu-arm.
# Usage: ./run32.sh PROJECT [ARGS...]; the exit status is the program's.
set -euo pipefail
project=${1:?usage: run32.sh PROJECT [ARGS...]}
shift
libs="libc6:armhf libstdc++6:armhf libssl3:armhf zlib1g:armhf"
if [ "$(id -u)" = 0 ] && ! dpkg -s $libs >/dev/null 2>&1; then
    dpkg --add-architecture armhf
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $libs >/dev/null
fi
runner=()
if ! /lib/ld-linux-armhf.so.3 --version >/dev/null 2>&1; then
    if ! command -v qemu-arm >/dev/null; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends qemu-user >/dev/null
    fi
    # Debian 12's qemu-arm stops on an assertion when the runtime suspends threads for a GC, and
    # trips over its double-mapped code pages: a 128 MiB gen0 keeps these short runs free of GCs.
    runner=(env DOTNET_EnableWriteXorExecute=0 DOTNET_GCgen0size=0x8000000 qemu-arm -L /)
fi
dotnet build "$project" -v q -nologo
name=$(basename "$project"/*.csproj .csproj)
exec "${runner[@]}" "$project/bin/Debug/net8.0/linux-arm/$name" "$@"
