#!/bin/bash
# Stand-in for the printers the programs print to (a device): the CUPS scheduler of this machine with one printer, "PDF"
# (cups-pdf, from Debian's cups-daemon and printer-driver-cups-pdf), made the default. Mono prints and shows print previews
# only when CUPS lists a printer ("No printers are installed" otherwise); a page printed lands as a PDF file in ~/PDF of the
# user who printed it. Run as root; returns at once when the printer is already there.
lpstat -p PDF >/dev/null 2>&1 && exit 0
if ! pgrep -x cupsd >/dev/null; then mkdir -p /run/cups; cupsd || exit 1; fi
for i in $(seq 1 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.1; done
lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null && lpadmin -d PDF && exit 0
echo "printer stand-in: CUPS did not take the PDF printer" >&2
exit 1
