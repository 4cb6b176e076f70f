#!/usr/bin/env bash
# Builds, then starts the DesktopNotifier service stand-in on 127.0.0.1:8088 and the desktop
# notifier under Mono; the stand-in stops when the notifier closes. Log in at
# http://127.0.0.1:8088/ as alice / secret. Raise alerts with
#   curl -d '' 'http://127.0.0.1:8088/raise?user=alice&count=1'
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SmartRecord.slnx -v q -nologo
dotnet stubs/DesktopNotifierService/bin/Debug/net10.0/DesktopNotifierService.dll 8088 &
server=$!
trap 'kill $server' EXIT
cd SmartRecordClient/bin/Debug/net48 && mono SmartRecordClient.exe
