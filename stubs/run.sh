#!/usr/bin/env bash
# Runs the product here under its stand-ins: builds stubs/Outlook (the product's sources with the COM,
# Outlook and Teams stand-ins), runs it with a fresh HOME (Mono's registry) and TMPDIR (the product's
# log) under Xvfb, then prints the Outlook stand-in's transcript, the dialer's record and the log.
# Usage: bash stubs/run.sh [teams] [contact URIs...]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/Outlook/ElnedexOutlookStandIn.csproj" -nologo -v q -o "$here/Outlook/bin/run" >/dev/null

run="$(mktemp -d)"
mkdir -p "$run/home" "$run/tmp" "$run/path"
ln -s "$here/dialer.sh" "$run/path/callth:+15550100"
export DIALER_RECORD="$run/dialer.log"

echo "== Outlook stand-in"
( cd "$run" && HOME="$run/home" TMPDIR="$run/tmp" PATH="$run/path:$PATH" MONO_IOMAP=all \
    xvfb-run -a mono "$here/Outlook/bin/run/ElnedexOutlookStandIn.exe" "$@" )
echo "== dialer record"
cat "$DIALER_RECORD" 2>/dev/null || echo "(nothing dialled)"
echo "== elnedex-outlook-im.log"
cat "$run/tmp/elnedex-outlook-im.log"
