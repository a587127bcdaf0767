#!/bin/bash
# Builds the whole solution and runs the tests under Mono, inside a network namespace that has
# only loopback, with an Xvfb display for the tests that open forms.
set -euo pipefail
cd "$(dirname "$0")"
dotnet restore PrinterUtility.sln
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$(mktemp -d)}"
# No X input method: its filters in libX11 are not safe when a product worker thread and the
# test's thread use the display at the same moment (a SIGSEGV in XFilterEvent, or XCreateIC).
export MONO_WINFORMS_XIM_STYLE=disabled
unshare -rn bash -c 'ip link set lo up && xvfb-run -a dotnet test PrinterUtility.sln --no-restore "$@"' test.sh "$@"
