#!/usr/bin/env python3
# Stand-in for the customer display on the serial port that 003's MyClass.ShowCustomerDisplay writes to (customerdisplayport in
# config.dat; usecustomerdisplay 1, the pole display, or 2, the 8-digit LED display): a pseudo-terminal whose slave end is linked at
# DIR/ttydisplay, and on its master end a reader that logs what the program wrote, one line each time it opened the port, into
# DIR/display.log: the text as it is, each control byte by its name (<FF>, <LF>, <BS>, <CR>, <ESC> ...), any other byte as <xHH>.
import os, select, signal, sys, time, tty

DIR = sys.argv[1] if len(sys.argv) > 1 else "/tmp/zvt-display"
LINK = os.path.join(DIR, "ttydisplay")
NAMES = ("NUL SOH STX ETX EOT ENQ ACK BEL BS HT LF VT FF CR SO SI DLE DC1 DC2 DC3 DC4 NAK SYN ETB CAN EM SUB ESC FS GS RS US").split()


def shown(data):
    return "".join(chr(b) if 32 <= b < 127 else "<%s>" % (NAMES[b] if b < 32 else "DEL" if b == 127 else "x%02X" % b) for b in data)


def log(data):
    with open(os.path.join(DIR, "display.log"), "a", encoding="utf-8") as f:
        f.write(time.strftime("%Y-%m-%d %H:%M:%S ") + shown(data) + "\n")


def main():
    os.makedirs(DIR, exist_ok=True)
    master, slave = os.openpty()
    tty.setraw(slave)    # the program sets the port raw itself; raw already, so nothing it writes is changed (no LF to CR LF)
    name = os.ttyname(slave)
    os.close(slave)
    if os.path.lexists(LINK):
        os.unlink(LINK)
    os.symlink(name, LINK)

    def stop(*_):
        if os.path.islink(LINK) and os.readlink(LINK) == name:
            os.unlink(LINK)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    poll = select.poll()
    poll.register(master, select.POLLIN)
    buf = b""
    while True:
        ev = poll.poll(1000)
        ev = ev[0][1] if ev else 0
        if ev & select.POLLIN:
            try:
                buf += os.read(master, 1024)
                continue
            except OSError:
                pass
        if ev & select.POLLHUP:    # the master hangs up while nobody has the slave open: the program closed the port
            if buf:
                log(buf)
                buf = b""
            time.sleep(0.02)


if __name__ == "__main__":
    main()
