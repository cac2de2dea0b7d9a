#!/usr/bin/env bash
# Starts the app on the device runner (stubs/Device), with the route web service, MantisConnect and Twitter stand-ins
# on loopback ports; the app is pointed at them by PRILAVEX_SERVICE_URL, MANTIS_SOAP_URL and TWITTER_API_URL.
# Commands come from stdin.
set -e
cd "$(dirname "$0")"
[ -f stubs/Device/bin/Debug/net48/Device.exe ] || dotnet build Prilavex.slnx >&2
ROUTES_PORT=${ROUTES_PORT:-8085}
MANTIS_PORT=${MANTIS_PORT:-8081}
TWITTER_PORT=${TWITTER_PORT:-8123}
strings=Prilavex.Android/Resources/values/Strings.xml
twitter_key=$(sed -n 's/.*name="TwitterSharingKey">\([^<]*\)<.*/\1/p' $strings)
twitter_secret=$(sed -n 's/.*name="TwitterSharingSecret">\([^<]*\)<.*/\1/p' $strings)
# the phone's data folder (as stubs/Android chooses it); the Twitter stand-in keeps the access tokens it issued beside it
data_root=${ANDROID_DATA_ROOT:-${TMPDIR:-/tmp}/android-standin}
mono stubs/PrilavexService/bin/Debug/net48/PrilavexService.exe "$ROUTES_PORT" >&2 &
routes=$!
mono stubs/MantisService/bin/Debug/net48/MantisService.exe "$MANTIS_PORT" applog YOUR_PASSWORD 31 PrilavexAppLog Log Crash >&2 &
mantis=$!
mono stubs/TwitterService/bin/Debug/net48/TwitterService.exe "$TWITTER_PORT" "$twitter_key" "$twitter_secret" "$data_root/twitter-tokens" >&2 &
twitter=$!
trap 'kill $routes $mantis $twitter' EXIT
sleep 1
export PRILAVEX_SERVICE_URL=http://127.0.0.1:$ROUTES_PORT/
export MANTIS_SOAP_URL=http://127.0.0.1:$MANTIS_PORT/api/soap/mantisconnect.php
export TWITTER_API_URL=http://127.0.0.1:$TWITTER_PORT
mono stubs/Device/bin/Debug/net48/Device.exe Prilavex.Android/bin/Debug/net48/Prilavex.Android.dll
