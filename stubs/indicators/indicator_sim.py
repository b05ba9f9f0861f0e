#!/usr/bin/env python3
"""Stand-in for a serial force indicator (models M4215 and DSC): started by start-simulators.sh
behind a socat pseudo-terminal, it reads commands on stdin and answers on stdout with the command
set of src/Helpers/IndicatorHelpers.cs. The reading is READING less the tare offset; unknown
commands, and every command to any other MODEL, get no reply.
Usage: indicator_sim.py MODEL SERIAL READING"""
import os
import sys
from decimal import Decimal

model, serial, raw = sys.argv[1], int(sys.argv[2]), Decimal(sys.argv[3])
zero = Decimal(0)
END = b"\r"  # GetTerminationCharacter is "\r" for both models


def reply(command):
    global zero
    if model == "M4215":
        if command == "@255H":
            return "SYREVIA Model 4215 #%d Option #0" % serial
        if command == "@255V00081":
            return format(raw - zero, ".3f")
        if command == "@255R1000000":
            zero = raw
    elif model == "DSC":
        if command == "!001:SERH?":
            return str(serial >> 16)
        if command == "!001:SERL?":
            return str(serial & 0xFFFF)
        if command == "!001:SYS?":
            return format(raw - zero, ".3f")
        if command == "!001:SRAW?":
            return format(raw, ".3f")
        if command.startswith("!001:SZ="):
            zero = Decimal(command[8:])
    return None


pending = b""
while True:
    data = os.read(0, 1024)
    if not data:
        break
    pending += data
    while END in pending:
        line, pending = pending.split(END, 1)
        answer = reply(line.decode("ascii", "replace").strip())
        if answer is not None:
            os.write(1, answer.encode("ascii") + END)
