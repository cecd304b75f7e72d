#!/bin/sh
# Stand-in for the AO unit's firmware flasher (see README, stand-ins). It checks that its argument
# is an Intel HEX file: every line a record of hex digits with a correct checksum, the last one an
# end-of-file record. It flashes nothing. It exits 0 for a valid file and 1 otherwise.
[ -f "$1" ] || { echo "No such file: $1"; exit 1; }
awk '
{ sub(/\r$/, "") }
!/^:([0-9A-Fa-f][0-9A-Fa-f])+$/ { bad = 1; exit }
{
    sum = 0
    for (i = 2; i <= length($0); i++) sum += (index("0123456789ABCDEF", toupper(substr($0, i, 1))) - 1) * (i % 2 ? 1 : 16)
    if (sum % 256 != 0) { bad = 1; exit }
    last = toupper($0)
}
END { exit (bad || last != ":00000001FF") }
' "$1" || { echo "Not an Intel HEX file: $1"; exit 1; }
echo "Firmware file checked: $1"
