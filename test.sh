#!/bin/bash
# Builds the whole solution and runs the tests under Mono, inside a network namespace that has
# only loopback, with an Xvfb display for the tests that open forms.
set -euo pipefail
cd "$(dirname "$0")"
dotnet restore PrinterUtility.sln
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$(mktemp -d)}"
unshare -rn bash -c 'ip link set lo up && xvfb-run -a dotnet test PrinterUtility.sln --no-restore "$@"' test.sh "$@"
