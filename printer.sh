#!/usr/bin/env bash
# The printer: starts CUPS when it is not running and adds the cups-pdf printer "PDF", as the
# default, when it is missing. A printed sheet lands as a PDF file in $HOME/PDF.
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
running || cupsd
for n in $(seq 50); do
	running && break
	sleep 0.2
done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
