#!/usr/bin/env python3
"""Stand-in for a SmartPower device, for a machine with none (not the device's firmware).

Serial side: makes a pseudo-terminal, links its far end at /dev/ttyACM<n> (the first free n, or
--port) and answers each frame "[...]" from the state that it keeps. While it runs it also lists
itself as a USB serial port VID_04D8&PID_000A in the WMI stand-in's table (stubs/System.Management).
Network side (--address): answers "Discovery" on UDP 30303 with its name and MAC, one per line.
Prints "ready <port>" when it answers; SIGTERM or SIGINT removes the link and the table entry.
"""
import argparse
import os
import select
import signal
import socket
import sys
import termios
import time
import tty

DEFAULT_ID = "SP000001"
DEFAULT_NETWORK = ["0", "192.168.1.11", "255.255.255.0", "192.168.1.1", "192.168.1.1", "8.8.8.8"]
DISCOVERY_PORT = 30303


class Device:
    def __init__(self, options):
        self.options = options
        self.answers = dict(a.split("=", 1) for a in options.answer)
        self.relays = [0, 0]
        self.erase()

    def erase(self):
        self.device_id = DEFAULT_ID
        self.network = list(DEFAULT_NETWORK)

    def reply(self, frame):
        """Returns the reply to one frame's content (what stands between '[' and ']')."""
        parts = frame.split(",")
        command = parts[0]
        answer = self.answers.get(command)
        if answer:
            return "[%s]" % answer
        if command == "0" and len(parts) == 1:
            return "[0,%s]" % self.device_id
        if command == "1" and len(parts) == 2:
            self.device_id = parts[1]
            return "[OK]"
        if command == "2" and len(parts) == 1:
            time.sleep(1)
            self.erase()
            return "[OK]"
        if command == "3" and len(parts) == 1:
            return "[3,SmartPower SP-100,FW 1.0.4,ID %s]" % self.device_id
        if command == "4" and len(parts) == 1:
            return "[OK]"
        if command == "5" and len(parts) == 1:
            return "[5,%s]" % ",".join(self.network)
        if command == "6" and len(parts) == 7 and parts[1] in ("0", "1"):
            self.network = parts[1:]
            return "[OK]"
        if command == "8" and len(parts) == 1:
            return "[8,%d]" % self.options.status
        if command == "9" and len(parts) == 3 and all(p in ("0", "1") for p in parts[1:]):
            self.relays = [int(p) for p in parts[1:]]
            return "[9,%d]" % (self.relays[0] | self.relays[1] << 1 | self.options.inputs)
        if command == "A" and len(parts) == 1:
            return "[A,%s]" % self.device_id
        return "[NOT_SUPPORTED]"


def free_port():
    n = 0
    while os.path.lexists("/dev/ttyACM%d" % n):
        n += 1
    return "/dev/ttyACM%d" % n


def wmi_entry(port):
    root = os.environ.get("WMI_STANDIN_DIR") or "/tmp/wmi-standin"
    folder = os.path.join(root, "root", "WMI", "MSSerial_PortName")
    os.makedirs(folder, exist_ok=True)
    return os.path.join(folder, os.path.basename(port))


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", help="where to link the serial port (default /dev/ttyACM<first free n>)")
    parser.add_argument("--no-serial", action="store_true", help="network side only")
    parser.add_argument("--answer", action="append", default=[], metavar="CMD=REPLY",
                        help="answer command CMD with [REPLY]: NOT_SUPPORTED or ERROR")
    parser.add_argument("--baud", type=int, default=9600, help="frames sent at another speed go unanswered")
    parser.add_argument("--status", type=int, default=5, help="test status bits: 1 internet, 2 RS-485, 4 optic")
    parser.add_argument("--inputs", type=int, default=8, help="input bits 4 and 8, an inactive input reading 1")
    parser.add_argument("--address", help="this device's IPv4 address for discovery")
    parser.add_argument("--name", default="SmartPower")
    parser.add_argument("--mac", default="00-04-A3-00-00-01")
    options = parser.parse_args()

    device = Device(options)
    readers = {}
    cleanup = []
    port = None
    if not options.no_serial:
        port = options.port or free_port()
        master, slave = os.openpty()
        tty.setraw(slave)  # kept open, so that the master side stays readable between openings
        if os.path.lexists(port):
            os.remove(port)
        os.symlink(os.ttyname(slave), port)
        cleanup.append(port)
        entry = wmi_entry(port)
        with open(entry, "w") as f:
            f.write("InstanceName=USB\\VID_04D8&PID_000A\\%s_0\nPortName=%s\n" % (options.mac.replace("-", ""), port))
        cleanup.append(entry)
        readers[master] = "serial"
    if options.address:
        listener = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        broadcast = options.address.rsplit(".", 1)[0] + ".255"
        listener.bind((broadcast, DISCOVERY_PORT))
        sender = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        sender.bind((options.address, 0))
        readers[listener.fileno()] = "discovery"

    def stop(*_):
        for path in cleanup:
            if os.path.lexists(path):
                os.remove(path)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("ready %s" % (port or options.address), flush=True)

    pending = b""
    while True:
        for fd in select.select(list(readers), [], [])[0]:
            if readers[fd] == "discovery":
                data, sender_address = listener.recvfrom(1024)
                if data.strip() == b"Discovery":
                    sender.sendto(("%s\r\n%s" % (options.name, options.mac)).encode("ascii"), sender_address)
                continue
            pending += os.read(fd, 1024)
            while b"]" in pending:
                frame, pending = pending.split(b"]", 1)
                if b"[" not in frame:
                    continue
                if termios.tcgetattr(slave)[4] != getattr(termios, "B%d" % options.baud):
                    continue
                answer = device.reply(frame[frame.rindex(b"[") + 1:].decode("ascii", "replace"))
                os.write(fd, answer.encode("ascii"))


if __name__ == "__main__":
    main()
