#!/usr/bin/env python3
# Stand-in for the credit-card terminal (EDC) on the serial port that 003's fCreditCardAddByEDC talks to (edcport in config.dat):
# a pseudo-terminal whose slave end is linked at DIR/ttyedc, and on its master end a terminal that reads the sale request the form
# writes, in the protocol of that frame (edctype 0: the 22-byte "SALE" frame; 1: the length-prefixed frame of fields), and answers
# with the reply frame the form's reader expects (same framing and LRC), approving the amount it was sent with the card in DIR/card
# ("number = ...", "name = ...", "expire = YYMM", "label = ..." lines; no file: declined). Each sale goes as one line into DIR/edc.log.
import os, select, signal, sys, time, tty

DIR = sys.argv[1] if len(sys.argv) > 1 else "/tmp/zvt-edc"
LINK = os.path.join(DIR, "ttyedc")


def lrc(data):
    x = 0
    for b in data:
        x ^= b
    return x


def bcd(n):
    return bytes.fromhex("%04d" % n)    # 123 -> 0x01 0x23, as the form's GetVerifoneEDCLLLL reads it


def unbcd(b1, b2):
    return int("%02X%02X" % (b1, b2))


def card():
    c = {}
    try:
        with open(os.path.join(DIR, "card"), encoding="utf-8") as f:
            for line in f:
                if "=" in line:
                    k, v = line.split("=", 1)
                    c[k.strip().lower()] = v.strip()
    except FileNotFoundError:
        return None
    return c


def log(text):
    with open(os.path.join(DIR, "edc.log"), "a", encoding="utf-8") as f:
        f.write(time.strftime("%Y-%m-%d %H:%M:%S ") + text + "\n")


class Port:
    """The master end; the form opens and closes the slave end for each request and each poll."""

    def __init__(self):
        self.master, slave = os.openpty()
        tty.setraw(slave)    # the form sets 9600 8N1 raw itself; raw already, so nothing it writes is echoed or edited
        self.name = os.ttyname(slave)
        os.close(slave)
        self.poll = select.poll()
        self.poll.register(self.master, select.POLLIN)

    def events(self, ms):
        ev = self.poll.poll(ms)
        return ev[0][1] if ev else 0

    def is_open(self):
        return not self.events(0) & select.POLLHUP    # the master hangs up while nobody has the slave open

    def read(self, ms):
        ev = self.events(ms)
        if ev & select.POLLIN:
            try:
                return os.read(self.master, 1024)
            except OSError:
                return b""
        if ev & select.POLLHUP:
            time.sleep(ms / 1000.0)    # the port is closed: poll answers at once
        return b""

    def wait(self, opened, seconds):
        end = time.time() + seconds
        while time.time() < end:
            if self.is_open() == opened:
                return True
            time.sleep(0.02)
        return False

    def write_when_polled(self, frame):
        """As a terminal answers once the card is read: after the form has closed the port it sent on and opened it to poll."""
        if self.wait(False, 10) and self.wait(True, 30):
            time.sleep(0.2)
            os.write(self.master, frame)
            return True
        return False

    def wait_ack(self):
        end = time.time() + 5
        while time.time() < end:
            data = self.read(50)
            if data:
                return data[:1] == b"\x06"
        return False


def posnet(port, req):
    """Request: STX "SALE012" amount(12) LRC(STX..amount) ETX. Reply (228 bytes): STX "SALE218" then 218 bytes of fields at the
    offsets the form reads (card number 46, expiry 66, label 70, response text 80, holder name 204), LRC of bytes 0-225, ETX."""
    if req[20] != lrc(req[:20]) or req[21] != 3:
        log("posnet: bad request frame " + req.hex())
        return
    amount = req[8:20]
    c = card()
    frame = bytearray(b" " * 228)
    frame[0:8] = b"\x02SALE218"
    frame[8:20] = amount
    text = "APPROVAL" if c else "NO CARD"
    if c:
        frame[46:66] = c.get("number", "").encode().ljust(20)[:20]
        frame[66:70] = c.get("expire", "").encode().ljust(4)[:4]
        frame[70:80] = c.get("label", "").encode().ljust(10)[:10]
        frame[204:226] = c.get("name", "").encode().ljust(22)[:22]
    frame[80:96] = text.encode().ljust(16)
    frame[226] = lrc(frame[:226])
    frame[227] = 3
    sent = port.write_when_polled(bytes(frame))
    log("posnet SALE %s (%.2f): %s %s %s, %s" % (amount.decode(), int(amount) / 100.0, text, c.get("number", "") if c else "",
                                               c.get("name", "") if c else "", ("ack" if port.wait_ack() else "no ack") if sent else "not polled"))


def verifone(port, req, n):
    """Frame: STX, length LLLL (2 bytes, packed decimal), data, ETX, LRC of length..ETX. Data: transport header "60", destination
    "0000", source "0000", format "1", request/response "0"/"1", transaction "20" (sale), response code "00", "0", then fields, each
    FS, code (2), length LLLL, value. The request carries the amount as field "40"; the reply adds card number "30", expiry "31" and
    the card's label "D2"."""
    if req[n + 4] != lrc(req[1:n + 4]) or req[n + 3] != 3:
        log("verifone: bad request frame " + req.hex())
        return
    os.write(port.master, b"\x06")    # the form waits for this acknowledgement before it starts polling
    fields, i = {}, 20
    while i + 1 < n + 3 and req[i] == 0x1C:
        code, length = req[i + 1:i + 3].decode(), unbcd(req[i + 3], req[i + 4])
        fields[code] = req[i + 5:i + 5 + length]
        i += 5 + length
    amount = fields.get("40", b"")
    c = card()
    data = b"60" + b"0000" + b"0000" + b"1" + b"1" + req[15:17] + (b"00" if c else b"ND") + b"0"
    reply = [("40", amount)]
    if c:
        reply += [("30", c.get("number", "").encode()), ("31", c.get("expire", "").encode()), ("D2", c.get("label", "").encode())]
    for code, value in reply:
        data += b"\x1c" + code.encode() + bcd(len(value)) + value
    body = bcd(len(data)) + data + b"\x03"
    sent = port.write_when_polled(b"\x02" + body + bytes([lrc(body)]))
    log("verifone SALE %s (%.2f): %s %s %s, %s" % (amount.decode(), int(amount or 0) / 100.0, "APPROVAL" if c else "DECLINED",
                                                 c.get("number", "") if c else "", c.get("name", "") if c else "",
                                                 ("ack" if port.wait_ack() else "no ack") if sent else "not polled"))


def main():
    os.makedirs(DIR, exist_ok=True)
    port = Port()
    if os.path.lexists(LINK):
        os.unlink(LINK)
    os.symlink(port.name, LINK)

    def stop(*_):
        if os.path.islink(LINK) and os.readlink(LINK) == port.name:
            os.unlink(LINK)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    buf = b""
    while True:
        buf += port.read(100)
        buf = buf.lstrip(b"\x06")    # a late acknowledgement of an earlier reply
        if not buf:
            continue
        if buf[0] != 2:
            buf = buf[1:]
        elif buf[1:5] == b"SALE":
            if len(buf) >= 22:
                posnet(port, buf[:22])
                buf = buf[22:]
        elif len(buf) >= 3:
            try:
                n = unbcd(buf[1], buf[2])
            except ValueError:    # no packed-decimal length: not a frame
                buf = buf[1:]
                continue
            if len(buf) >= n + 5:
                verifone(port, buf[:n + 5], n)
                buf = buf[n + 5:]


if __name__ == "__main__":
    main()
