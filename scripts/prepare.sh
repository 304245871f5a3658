#!/usr/bin/env bash
# Starts the local PostgreSQL server, gives it the program's role, makes the "pdf" folder that the
# PDF code writes into, and links the font stand-ins into folder $1 under the literal Windows paths
# that the PDF code opens, and the art under the names that the PDF library asks for.
set -e
pg_lsclusters -h | grep -q online || pg_ctlcluster 15 main start
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'melvinor'\"" | grep -q 1 ||
    su postgres -c "psql -c \"CREATE ROLE melvinor LOGIN CREATEDB PASSWORD 'melvinor'\""
mkdir -p "$1/pdf"
ln -sf /usr/share/wine/fonts/tahoma.ttf "$1/c:\\windows\\fonts\\tahoma.ttf"
ln -sf /usr/share/fonts/truetype/crosextra/Carlito-Regular.ttf "$1/c:\\windows\\fonts\\calibri.ttf"
ln -sf /usr/share/fonts/truetype/crosextra/Carlito-Bold.ttf "$1/c:\\windows\\fonts\\calibrib.ttf"
# Under Mono, iTextSharp opens the art by a file URL that turns "letterhead.jpg" into "\\letterhead.jpg".
for art in letterhead footer electro; do ln -sf "$art.jpg" "$1/\\\\$art.jpg"; done
