#!/usr/bin/env python3
# Starts the command given (e.g. `modemlines.py mono ZenviTra.exe`) so that the EDC and display stand-ins' pseudo-terminals open for it as a
# serial port: Mono 6.8's SerialPort.Open sets the port's DTR and RTS lines (ioctl TIOCMGET, TIOCMSET) and fails when they fail, and a
# pseudo-terminal has no modem lines and answers ENOTTY ("Inappropriate ioctl for device"; since Linux 5.13, mono/mono#21203). A
# seccomp filter, which the command and its threads and children inherit, answers 0 to those two ioctls, as a serial port's driver
# does (the filter of tests/StandIns.cs PtyModemLines); all else runs as it is.
import ctypes, os, struct, sys

FILTER = [(0x20, 0, 0, 4), (0x15, 0, 2, 0xc000003e),                            # arch x86_64:
          (0x20, 0, 0, 0), (0x15, 3, 7, 16),                                    #   ioctl is 16
          (0x15, 0, 6, 0xc00000b7), (0x20, 0, 0, 0), (0x15, 0, 4, 29),          # aarch64: 29
          (0x20, 0, 0, 24), (0x15, 1, 0, 0x5415), (0x15, 0, 1, 0x5418),         # TIOCMGET, TIOCMSET
          (0x06, 0, 0, 0x00050000), (0x06, 0, 0, 0x7fff0000)]                   # answer 0; the rest runs
code = ctypes.create_string_buffer(b"".join(struct.pack("HBBI", *f) for f in FILTER))
prog = struct.pack("HP", len(FILTER), ctypes.addressof(code))                   # struct sock_fprog
libc = ctypes.CDLL(None, use_errno=True)
libc.prctl.argtypes = [ctypes.c_int, ctypes.c_ulong, ctypes.c_char_p, ctypes.c_ulong, ctypes.c_ulong]
# PR_SET_NO_NEW_PRIVS, then PR_SET_SECCOMP with SECCOMP_MODE_FILTER
if libc.prctl(38, 1, None, 0, 0) != 0 or libc.prctl(22, 2, prog, 0, 0) != 0:
    sys.exit("seccomp filter: " + os.strerror(ctypes.get_errno()))
os.execvp(sys.argv[1], sys.argv[1:])
