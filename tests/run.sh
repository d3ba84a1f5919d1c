#!/usr/bin/env bash
# Installs what building and testing need (Debian), builds the program and the tests, and runs
# the tests under Mono and Xvfb with the serial-line shim preloaded. Results: tests/results.xml.
set -e
cd "$(dirname "$0")/.."
[ "$(id -u)" = 0 ] || SUDO=sudo
command -v mono socat xvfb-run gcc >/dev/null && [ -e /usr/lib/libgdiplus.so ] && [ -e /usr/share/i18n/locales/ru_RU ] || {
    $SUDO apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq mono-devel libgdiplus xvfb xauth socat gcc locales >/dev/null
}
# The Russian locale: without it Gtk falls back to C, and Cyrillic typed into the program is lost.
locale -a | grep -qx ru_RU.utf8 || $SUDO localedef -i ru_RU -f UTF-8 ru_RU.UTF-8
mkdir -p bin
gcc -shared -fPIC -o bin/serial-lines.so stubs/serial-lines.c -ldl
dotnet build stubs/Gauge/Gauge.csproj -nologo -v q
dotnet build tests/Tests.csproj -nologo -v q
# The program keeps its settings under $HOME (Mono's registry, user.config): a fresh one per run.
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
HOME=$(mktemp -d) LD_PRELOAD="$PWD/bin/serial-lines.so" LANG=ru_RU.UTF-8 LC_ALL=ru_RU.UTF-8 MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1000x24" \
    mono "$runner" \
    tests/bin/Debug/net48/SELVERIA.Tests.dll -noshadow -xml tests/results.xml
