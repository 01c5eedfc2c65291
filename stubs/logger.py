#!/usr/bin/env python3
"""Stand-in for the impact data logger, which these machines lack.

python3 stubs/logger.py PORT RECORDING opens a pseudo-terminal, makes PORT a link to it and answers
the logger's line protocol there until it is killed: a command is one line, the answer is zero or
more lines and then "OK". RECORDING is a file in the program's data-file format; every answer is
computed from it and from the settings and registers kept in memory.
"""
import os
import pty
import sys
import time
import tty

ACC = ["A0", "A1", "A2"]
# The accelerometer's register addresses, and the ones whose A0 value doesn't start at 00.
ADDRESSES = list(range(0x00, 0x0E)) + list(range(0x15, 0x1B)) + list(range(0x20, 0x43))
A0_DEFAULTS = {0x00: 0xAD, 0x01: 0x1D, 0x02: 0xFA, 0x03: 0x02, 0x04: 0xA0, 0x39: 0x80}


def load(path):
    """Recorded blocks per channel, each [t, i, values]; an acceleration value is "x y z"."""
    blocks, channel = {ch: [] for ch in ACC + ["T0"]}, None
    for line in open(path).read().splitlines():
        key, _, rest = line.strip().partition(",")
        if key in blocks:
            channel = key
        elif key == "t":
            blocks[channel].append([int(rest), 0, []])
        elif key == "i":
            blocks[channel][-1][1] = int(rest)
        elif key == "v":
            blocks[channel][-1][2].append(rest.replace(",", " "))
    return blocks


class Logger:
    def __init__(self, recording):
        self.blocks = load(recording)
        self.offset = 0
        self.enabled = dict.fromkeys(self.blocks, 0)
        self.temp_thresholds = dict.fromkeys(self.blocks, 0.0)
        self.thresholds = dict.fromkeys(self.blocks, [0.0] * 4)
        self.registers = {a: [A0_DEFAULTS.get(a, 0), 0, 0] for a in ADDRESSES}

    def answer(self, cmd, *args):
        """The answer's lines; an unknown command or a bad argument raises."""
        if cmd == "time" and args:
            self.offset = int(args[0]) - int(time.time())
        elif cmd == "time":
            return [str(int(time.time()) + self.offset)]
        elif cmd == "temp":
            return [self.blocks["T0"][-1][2][-1]]
        elif cmd == "en":
            self.enabled[args[0]] = int(args[1])
        elif cmd == "gen":
            return [str(self.enabled[args[0]])]
        elif cmd in ("thrt", "gthrt"):
            if cmd == "thrt":
                self.temp_thresholds[args[0]] = float(args[1])
            return ["%g" % self.temp_thresholds[args[0]]]
        elif cmd in ("thr", "gthr"):
            if cmd == "thr":
                self.thresholds[args[0]] = [float(v) for v in args[1:5]]
            return [" ".join("%g" % v for v in self.thresholds[args[0]])]
        elif cmd == "imls":
            times = [str(t) for t, i, values in self.blocks[args[0]]]
            return [",".join(times)] if times else []
        elif cmd == "dnld":
            return [",".join([str(t), str(i)] + values)
                    for t, i, values in self.blocks[args[0]] if t == int(args[1])]
        elif cmd == "reg" and len(args) == 1:
            column = ACC.index(args[0])
            return [",".join("%02X" % self.registers[a][column] for a in ADDRESSES)]
        elif cmd == "reg" and len(args) == 4:
            self.registers[int(args[0], 16)][:] = [int(v, 16) for v in args[1:]]
        elif cmd == "reg" and len(args) == 3 * len(ADDRESSES):
            for n, a in enumerate(ADDRESSES):
                self.registers[a] = [int(v, 16) for v in args[3 * n:3 * n + 3]]
        else:
            raise ValueError(cmd)
        return []


def main(port, recording):
    logger = Logger(recording)
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)
    pending = b""
    while True:
        pending += os.read(master, 4096)
        while b"\n" in pending:
            line, pending = pending.split(b"\n", 1)
            try:
                lines = logger.answer(*line.decode().split())
            except Exception:
                lines = []
            os.write(master, "".join(l + "\r\n" for l in lines + ["OK"]).encode())


if __name__ == "__main__":
    main(sys.argv[1], sys.argv[2])
