#!/usr/bin/env bash
# Stand-in for a printer: CUPS with a cups-pdf queue as the default printer, so that Mono's
# PrintDialog and PrintDocument find one. Printed pages land as PDF files under ~/PDF.
# Running it twice is harmless.
set -e
pgrep -x cupsd > /dev/null || cupsd
for i in $(seq 50); do lpstat -r > /dev/null 2>&1 && break; sleep 0.2; done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
