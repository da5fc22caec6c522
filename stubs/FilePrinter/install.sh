#!/bin/sh
# Stands in for the shop's label and mix-sheet printer: a CUPS queue named "FilePrinter" whose device is
# a file, so that what MixLogic's LabelPrinter prints (System.Drawing.Printing, which Mono sends through
# CUPS) lands as a PDF in /tmp/FilePrinter/FilePrinter.pdf (each print replaces it). Needs the Debian
# packages cups-daemon, cups-client and cups-filters; run as root. Read a print back with
# `gs -q -dNOPAUSE -dBATCH -sDEVICE=txtwrite -sOutputFile=- /tmp/FilePrinter/FilePrinter.pdf`.
set -e
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
lpstat -r >/dev/null 2>&1 || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
mkdir -p /tmp/FilePrinter && chmod 777 /tmp/FilePrinter
lpadmin -p FilePrinter -E -v file:///tmp/FilePrinter/FilePrinter.pdf -P /usr/share/ppd/cupsfilters/Generic-PDF_Printer-PDF.ppd 2>/dev/null
