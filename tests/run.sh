#!/usr/bin/env bash
# The test command (README): builds the program and its tests, starts the database stand-in, runs the tests under
# Mono and Xvfb with a window manager (openbox, as on a desktop: Mono closes a dialog over a modal form only when it
# is the active form, and only a window manager makes it so), and ends with one line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build -nologo -v q tests/LorveLio.Tests || exit 1
bash stubs/SqlServer/start.sh || exit 1
# The receipt printer: Debian's cups-pdf as the default printer "PDF" (it writes to ~/PDF).
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; } 2>/dev/null
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cd tests/LorveLio.Tests/bin/Debug/net48
ALSA_CONFIG_PATH="$PWD/../../../../../stubs/sound/asound.conf" LD_PRELOAD="$PWD/../../../../../src/bin/Debug/net48/libserialline.so" xvfb-run -a sh -c 'openbox & exec mono "$@"' sh "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  LorveLio.Tests.dll -parallel none -noshadow "$@" 2>&1 | tee xunit.log
rc=${PIPESTATUS[0]}
read -r total errors failed skipped < <(sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' xunit.log | tail -1)
echo "$((${total:-0} - ${failed:-0} - ${errors:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed, ${skipped:-0} skipped"
[ "$rc" -eq 0 ] && [ "${total:-0}" -gt 0 ]
