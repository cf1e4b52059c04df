#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb; prints "N passed, N failed".
# Extra arguments go to the xunit console runner (e.g. -class zenreRio.Tests.LauncherTests).
set -euo pipefail
cd "$(dirname "$0")/.."
flock /tmp/build.lock dotnet build zenreRio.slnx -nologo -v q -clp:ErrorsOnly
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
eval "$(bash tests/imap-server.sh start)"
trap 'bash tests/imap-server.sh stop >/dev/null 2>&1 || true; bash stubs/SignInService/sign-in-server.sh stop >/dev/null 2>&1 || true' EXIT
eval "$(bash stubs/SignInService/sign-in-server.sh start)"
export PATH="$PWD/stubs/xdg-open:$PATH"
out=$(mktemp -d)
# the launcher tests write Outlook's key into a registry of their own, not the machine's
export MONO_REGISTRY_PATH="$out/registry"
# the runner's exit code is not used: Mono may crash while finalizing undisposed forms after the
# results are written; the results decide
xvfb-run -a mono "$runner" tests/zenreRio.Tests/bin/zenreRio.Tests.dll -noshadow -noappdomain -xml "$out/tests.xml" "$@" || true
python3 - "$out/tests.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
passed, failed, errors = int(a.get('passed')), int(a.get('failed')), int(a.get('errors'))
print(f"{passed} passed, {failed + errors} failed, {int(a.get('skipped'))} skipped")
sys.exit(1 if failed + errors or not passed else 0)
PY
