#!/usr/bin/env bash
# Builds and starts the configurator from its output folder, in the project's own LAN, with the
# device stand-in and the modem-line shim from stubs/ (see README). Run as root.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/IxviVex.slnx" -nologo -v q
gcc -shared -fPIC -o "$root/stubs/modemlines/modemlines.so" "$root/stubs/modemlines/modemlines.c" -ldl
coproc DEVICE { exec python3 "$root/stubs/device/smartpower_device.py"; }
trap 'kill $DEVICE_PID' EXIT
read -r ready <&"${DEVICE[0]}"
echo "Device stand-in: $ready"
cd "$root/IxviVex.SmartPower.DeviceConfigurator/src/bin/Debug/net48"
bash "$root/stubs/lan.sh" env LD_PRELOAD="$root/stubs/modemlines/modemlines.so" mono IxviVexSmartPowerDeviceConfigurator.exe
