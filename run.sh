#!/bin/sh
# Starts FontTool under Mono: ./run.sh opens 字库制作工具, ./run.sh pack opens 串口屏配套字库工具.
# Windows is the host this program lacks: stubs/Windows stands for %windir% (its Fonts folder) and
# stubs/registry for the registry's installed-font list; the build makes the locale zh_CN.GBK in the
# build output, for Chinese Windows' code page 936.
root=$(cd "$(dirname "$0")" && pwd)
out="$root/bin/Debug/net48"
dotnet build -nologo -v q "$root/FontTool.csproj" >&2 || exit 1
export windir="$root/stubs/Windows" MONO_REGISTRY_PATH="$root/stubs/registry" MONO_IOMAP=all \
    LOCPATH="$out/locale" LC_ALL=zh_CN.GBK
cd "$out" && exec mono FontTool.exe "$@"
