#!/bin/sh
# Stands in for the shop's label and mix-sheet printer: a CUPS queue named "FilePrinter" whose device is
# a file, so that what MixLogic's LabelPrinter prints (System.Drawing.Printing, which Mono sends through
# CUPS) lands as a PDF in /tmp/FilePrinter/FilePrinter.pdf (each print replaces it); it is the default printer. Needs the Debian
# packages cups-daemon, cups-client and cups-filters; run as root. Read a print back with
# `gs -q -dNOPAUSE -dBATCH -sDEVICE=txtwrite -sOutputFile=- /tmp/FilePrinter/FilePrinter.pdf`.
set -e
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
running() { lpstat -r 2>/dev/null | grep -q 'scheduler is running'; }
running || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do running && break; sleep 1; done
mkdir -p /tmp/FilePrinter && chmod 777 /tmp/FilePrinter
lpadmin -p FilePrinter -E -v file:///tmp/FilePrinter/FilePrinter.pdf -P /usr/share/ppd/cupsfilters/Generic-PDF_Printer-PDF.ppd 2>/dev/null
lpadmin -d FilePrinter
