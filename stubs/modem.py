#!/usr/bin/env python3
"""Stand-in for the GSM/GPS modem: answers the program's commands on stdin/stdout, which socat
joins to the serial line. Only a 399 command changes the APN values it holds."""
import sys

apn = {"apn": "internet", "apnu": "guest", "apnp": "secret"}


def answer(command):
    if command == "0 INF1":
        return ["[FW]", "PS2.4.1 NO=000417 IMEI=356938035643809 ICCID=8942107700001234567",
                "[COM] server=gprs.example.net port=5000"]
    if command == "0 INF2":
        return ["[GSM&GPS] apn=%(apn)s apnu=%(apnu)s apnp=%(apnp)s" % apn]
    if command == "0 INF3":
        return ["[GSM] stat=3003;23", "[GPS] stat=11;0"]
    if command.startswith("399 "):
        for field in command.split()[1:]:
            name, _, value = field.partition("=")
            if name in apn:
                apn[name] = value
    return []


for line in sys.stdin:
    for reply in answer(line.strip()):
        sys.stdout.write(reply + "\r\n")
    sys.stdout.flush()
