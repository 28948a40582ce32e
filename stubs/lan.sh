#!/usr/bin/env bash
# Stand-in for the LAN (run as root): two network namespaces of the project's own, joined by a
# veth pair on 192.0.2.0/24 (documentation addresses), so that nothing leaves this machine.
#   PC side (192.0.2.1): runs COMMAND, and the port-test server, which porttest.example names.
#   Device side: the network side of two SmartPower device stand-ins, 192.0.2.11 and 192.0.2.12.
# Usage: stubs/lan.sh [--no-porttest] COMMAND [ARG...]
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
porttest=1
if [ "${1:-}" = "--no-porttest" ]; then porttest=0; shift; fi

pc=smartpower-pc-$$
lan=smartpower-lan-$$
pids=()
cleanup() {
    for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done
    ip netns del "$pc" 2>/dev/null || true
    ip netns del "$lan" 2>/dev/null || true
    rm -rf "/etc/netns/$pc"
}
trap cleanup EXIT
ip netns add "$pc"
ip netns add "$lan"
mkdir -p "/etc/netns/$pc"
printf '127.0.0.1 localhost\n127.0.1.1 %s\n127.0.0.1 porttest.example\n' "$(hostname)" > "/etc/netns/$pc/hosts"
ip link add pc netns "$pc" type veth peer name lan netns "$lan"
ip -n "$pc" link set lo up
ip -n "$pc" addr add 192.0.2.1/24 brd + dev pc
ip -n "$pc" link set pc up
ip -n "$lan" link set lo up
ip -n "$lan" addr add 192.0.2.11/24 brd + dev lan
ip -n "$lan" addr add 192.0.2.12/24 brd + dev lan
ip -n "$lan" link set lan up

# Starts a stand-in in a namespace and waits for its "ready" line.
start() {
    local ns=$1 ready
    shift
    coproc STANDIN { exec ip netns exec "$ns" "$@" </dev/null; }
    pids+=("$STANDIN_PID")
    read -r ready <&"${STANDIN[0]}"
    exec {STANDIN[0]}<&- {STANDIN[1]}>&-
}
start "$lan" python3 "$stubs/device/smartpower_device.py" --no-serial --address 192.0.2.11 --name SmartPower-1 --mac 00-04-A3-00-00-11
start "$lan" python3 "$stubs/device/smartpower_device.py" --no-serial --address 192.0.2.12 --name SmartPower-2 --mac 00-04-A3-00-00-12
if [ "$porttest" = 1 ]; then
    start "$pc" python3 "$stubs/porttest/porttest_server.py" 443 4444
fi
ip netns exec "$pc" "$@"
