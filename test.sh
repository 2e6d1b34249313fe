#!/usr/bin/env bash
# Builds the stand-ins, the library, its example and ProcID, and runs all tests (README).
set -euo pipefail
cd "$(dirname "$0")"
stubs/native/build.sh
stubs/update-server/setup.sh >/dev/null
dotnet build examples/UpdateCheck/UpdateCheck.csproj -nologo -v q
dotnet build ProcID/ProcID.csproj -nologo -v q
xvfb-run -a dotnet test tests/SoftwareUpdateLib.Tests -nologo
# ProcID writes its quiet-mode report under a path with backslashes; Mono maps them.
MONO_IOMAP=all dotnet test tests/ProcID.Tests -nologo
