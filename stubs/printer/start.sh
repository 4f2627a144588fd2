#!/bin/bash
# Stand-in for the label printer: CUPS with Debian's cups-pdf (apt: cups printer-driver-cups-pdf).
# Starts cupsd if it is not running and adds the queue "Labels" (cups-pdf) as the default printer,
# which is what Label.cs prints to while Settings.LabelPrinter is empty. A printed label lands as a
# PDF in cups-pdf's Out folder (/etc/cups/cups-pdf.conf: ${HOME}/PDF of the printing user, /root/PDF as root).
set -e
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
if ! running; then
  cupsd || true
  for i in $(seq 50); do running && break; sleep 0.2; done
fi
lpstat -p Labels >/dev/null 2>&1 || lpadmin -p Labels -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpoptions -d Labels >/dev/null
