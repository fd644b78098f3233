#!/usr/bin/env bash
# Dialer stand-in: takes the place of the "callth:" URI handler that Host.Dial opens. Mono starts the
# URI as a program of that exact name, so run.sh links this script under the dialled URI's name
# ("callth:+15550100") on PATH; it records the URI it was started as, one line a call.
echo "$(basename "$0") $*" >> "${DIALER_RECORD:-${TMPDIR:-/tmp}/dialer.log}"
