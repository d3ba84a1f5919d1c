#!/usr/bin/env bash
# Starts the configurator here, where no gauge is attached: a socat pseudo-terminal pair whose
# near end is /dev/ttyUSB40 (choose it in Прибор -> Настройки подключения), the gauge's stand-in
# (stubs/Gauge) on the far end, then the program under Mono (under Xvfb when there is no display).
# socat and the stand-in stop when the program exits.
set -e
cd "$(dirname "$0")"
[ "$(id -u)" = 0 ] || SUDO=sudo
command -v mono socat xvfb-run gcc >/dev/null && [ -e /usr/lib/libgdiplus.so ] && [ -e /usr/share/i18n/locales/ru_RU ] || {
    $SUDO apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq mono-devel libgdiplus xvfb xauth socat gcc locales >/dev/null
}
# The Russian locale: without it Gtk falls back to C, and Cyrillic typed into the program is lost.
locale -a | grep -qx ru_RU.utf8 || $SUDO localedef -i ru_RU -f UTF-8 ru_RU.UTF-8
mkdir -p bin
gcc -shared -fPIC -o bin/serial-lines.so stubs/serial-lines.c -ldl
dotnet build src/SELVERIA.csproj -nologo -v q
dotnet build stubs/Gauge/Gauge.csproj -nologo -v q
# USB port auto-detection (SetupAPI/WMI) is Windows-only and throws under Mono: keep it off in
# the saved settings (Mono keeps the registry under ~/.mono/registry).
reg="$HOME/.mono/registry/CurrentUser/software/beltara-rbu"
mkdir -p "$reg"
python3 - "$reg/values.xml" <<'PY'
import os, re, sys
p = sys.argv[1]
s = open(p).read() if os.path.exists(p) else '<values>\n</values>'
s = re.sub(r'<value name="AutoUSBPort"\s+type="\w+">[^<]*</value>\n?', '', s)
open(p, 'w').write(s.replace('</values>', '<value name="AutoUSBPort"\ntype="string">False</value>\n</values>'))
PY
$SUDO socat pty,raw,echo=0,link=/dev/ttyUSB40 pty,raw,echo=0,link=bin/gauge-tty &
socat_pid=$!
trap '$SUDO kill $socat_pid $gauge_pid 2>/dev/null' EXIT
while [ ! -e bin/gauge-tty ]; do sleep 0.1; done
mono stubs/Gauge/bin/Debug/net48/Gauge.exe bin/gauge-tty &
gauge_pid=$!
xvfb=()
[ -n "$DISPLAY" ] || xvfb=(xvfb-run -a -s "-screen 0 1600x1000x24")
LD_PRELOAD="$PWD/bin/serial-lines.so" LANG=ru_RU.UTF-8 LC_ALL=ru_RU.UTF-8 MONO_IOMAP=all "${xvfb[@]}" mono src/bin/Debug/net48/SELVERIA.exe
