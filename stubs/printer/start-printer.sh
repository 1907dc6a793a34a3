#!/usr/bin/env bash
# Sets up the stand-in for a printer: Debian's CUPS with the cups-pdf queue "PDF" as the default
# printer, which prints each job to a PDF file. Safe to run again; prints the folder of the PDFs.
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
	cupsd
	for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpoptions -d PDF >/dev/null
# cups-pdf writes a local user's jobs to that user's home/PDF (Out in /etc/cups/cups-pdf.conf)
echo "$(getent passwd "$(id -un)" | cut -d: -f6)/PDF"
