#!/usr/bin/env python3
"""Stand-in for the EMIS4 on-board unit (a device: not rebuilt, only answered).

Opens a pseudo terminal, links the program's end to the path given on the command
line and answers FTL frames from a node table (emis4_nodes.txt beside this file, or
the file given as second argument; a line is <node>=<value>):
  ENQ,<node>          -> data frame 'e' (for 'E') or 'i' (for 'I'): ENQ,<node>=<value>;
                         a node it does not hold -> 'n' (NAK)
  SET,<node>=<value>  -> stores the value, 'a' (ACK)
  bad checksum -> 't' (TEF); 'T' -> its last frame again; 'A', 'C' -> nothing.
A SENSORCONF node ...(<n>) that is not in the table reads as 0.
Prints each frame content it receives and sends.

Usage: python3 stubs/emis4_standin.py <link path> [<node file>]
"""
import os
import signal
import sys
import tty

STX, ETX = 0x02, 0x03


def crc16(data):
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(type_char, content=""):
    body = bytes([STX]) + (type_char + content).encode("latin-1") + bytes([ETX])
    return body + ("%04X" % crc16(body)).encode("ascii")


def load_nodes(path):
    nodes = {}
    with open(path, encoding="latin-1") as node_file:
        for line in node_file:
            if "=" in line:
                node, value = line.rstrip("\r\n").split("=", 1)
                nodes[node] = value
    return nodes


def answer(nodes, type_char, content):
    """The frame the EMIS4 sends back for a received data frame."""
    command, _, rest = content.partition(",")
    if command == "SET" and "=" in rest:
        node, value = rest.split("=", 1)
        nodes[node] = value
        return frame("a")
    if command == "ENQ":
        if rest not in nodes and ",SENSORCONF," in rest and rest.endswith(")"):
            nodes[rest] = "0"
        if rest in nodes:
            return frame(type_char.lower(), "ENQ," + rest + "=" + nodes[rest])
    return frame("n")


def main():
    link = sys.argv[1]
    node_path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "emis4_nodes.txt")
    nodes = load_nodes(node_path)

    signal.signal(signal.SIGTERM, lambda signum, stack: sys.exit(0))
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("EMIS4 stand-in on " + link + " -> " + os.ttyname(slave), flush=True)

    buffer = b""
    last = b""
    try:
        while True:
            buffer += os.read(master, 1024)
            while True:
                start = buffer.find(bytes([STX]))
                end = buffer.find(bytes([ETX]), start + 1)
                if start < 0 or end < 0 or len(buffer) < end + 5:
                    break
                received, buffer = buffer[start:end + 5], buffer[end + 5:]
                type_char = chr(received[1])
                content = received[2:-5].decode("latin-1")
                print("recv: " + type_char + " " + content, flush=True)
                if received[-4:] != ("%04X" % crc16(received[:-4])).encode("ascii"):
                    reply = frame("t")
                elif type_char == "T":
                    reply = last
                elif type_char in "EI":
                    reply = answer(nodes, type_char, content)
                else:
                    continue
                print("send: " + reply[1:-5].decode("latin-1"), flush=True)
                os.write(master, reply)
                if type_char != "T":
                    last = reply
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.islink(link):
            os.remove(link)


if __name__ == "__main__":
    main()
