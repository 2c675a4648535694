#!/usr/bin/env bash
# Starts the web-service stand-in on loopback and the app on the phone stand-in in front of it;
# then type the phone's commands (see README). Settings may be given in the environment.
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-5080}
dotnet build stubs/AndroidDevice/AndroidDevice.csproj -v q -nologo -clp:NoSummary
dotnet build stubs/MelvirenServer/MelvirenServer.csproj -v q -nologo -clp:NoSummary
dotnet stubs/MelvirenServer/bin/Debug/net10.0/MelvirenServer.dll --urls "http://127.0.0.1:$PORT" &
SERVER=$!
trap 'kill $SERVER' EXIT
export MELVIREN_API_URL=http://app.melviren.com/
export http_proxy="http://127.0.0.1:$PORT"
export QUAVILOR_HEALTH_DATA=${QUAVILOR_HEALTH_DATA-stubs/QuavilorHealth/readings.json}
export FACEBOOK_ACCOUNT=${FACEBOOK_ACCOUNT-alice.morgan@example.com}
export ANDROID_DATA_DIR=${ANDROID_DATA_DIR:-device-data}
dotnet stubs/AndroidDevice/bin/Debug/net10.0/AndroidDevice.dll
