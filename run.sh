#!/usr/bin/env bash
# The start command: bash run.sh <part> [args]
# Starts the stand-in(s) that part needs on 127.0.0.1, runs that part's example, then stops what it started.
set -e
cd "$(dirname "$0")"
part="$1"; shift || true
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v gcc >/dev/null || ! command -v zip >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb gcc zip
fi
export MONO_IOMAP=all
dotnet build Project.sln -v q -nologo >/dev/null
servers=stubs/Servers/bin/Debug/net48/Servers.exe
example=examples/bin/Debug/net48/Examples.exe
pids=()
stop() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; }
trap stop EXIT
case "$part" in
  amplifier)
    port="${1:-50000}"
    mono "$servers" amplifier "$port" & pids+=($!)
    sleep 1
    xvfb-run -a mono "$example" amplifier 127.0.0.1 "$port"
    sleep 1 ;;
  licensing)
    port=50200   # the port of BravaTor.OnlineActivationUrl in examples/App.config
    mono "$servers" licence "$port" & pids+=($!)
    sleep 1
    xvfb-run -a mono "$example" licensing "$@" ;;
  richedit)
    mkdir -p stubs/user32/bin
    gcc -shared -fPIC -o stubs/user32/bin/libuser32.so stubs/user32/user32.c -l:libgdiplus.so.0
    xvfb-run -a mono "$example" richedit ;;
  mathml)
    xvfb-run -a mono "$example" mathml "$@" ;;
  pptx)
    # bash run.sh pptx [in.pptx [out.ink]]; without a .pptx it zips the sample deck of the tests.
    in="${1:-}"; out="${2:-$(mktemp -d)/sample.ink}"
    if [ -z "$in" ]; then
      in="$(mktemp -d)/sample.pptx"
      (cd tests/data/SampleDeck && zip -qrX "$in" '[Content_Types].xml' _rels ppt)
    fi
    xvfb-run -a mono "$example" pptx "$in" "$out" ;;
  online)
    # The clients find the services only through their settings: ConnectSettings.xml beside the program, and the
    # URL settings in the part's settings file (under XDG_CONFIG_HOME, here a fresh folder).
    port=50100 url="http://127.0.0.1:50100"
    mono "$servers" online "$port" & pids+=($!)
    cat > "$(dirname "$example")/ConnectSettings.xml" <<EOF
<ConnectSettings>
  <ApoWSURL>$url/apows</ApoWSURL>
  <DrabeVikURL>$url/drabevik</DrabeVikURL>
  <LorvatorWebAPIURL>$url/</LorvatorWebAPIURL>
  <MediaSearchURL>$url/search</MediaSearchURL>
  <RegistrationURL>$url/register</RegistrationURL>
  <ClientRequestAPIURL>$url/clientrequest</ClientRequestAPIURL>
</ConnectSettings>
EOF
    export XDG_CONFIG_HOME="$(mktemp -d)"
    mkdir -p "$XDG_CONFIG_HOME/Lorvator/WebServices"
    cat > "$XDG_CONFIG_HOME/Lorvator/WebServices/user.config" <<EOF
<settings>
  <Interact_WebServices_LorvatorOnlineWS_LorvatorOnlineWebService>$url/lows</Interact_WebServices_LorvatorOnlineWS_LorvatorOnlineWebService>
  <Interact_WebServices_ActivityManagerWS_LorvatorActivityManagerWebService>$url/amws</Interact_WebServices_ActivityManagerWS_LorvatorActivityManagerWebService>
  <Interact_WebServices_MediaManagerWS_LorvatorMediaManagerWebService>$url/mmws</Interact_WebServices_MediaManagerWS_LorvatorMediaManagerWebService>
  <Interact_WebServices_VirtualPresentation_VirtualRemote>$url/vr</Interact_WebServices_VirtualPresentation_VirtualRemote>
</settings>
EOF
    sleep 1
    xvfb-run -a mono "$example" online "${1:-jteacher}" "${2:-chalk-42}"
    rm -rf "$XDG_CONFIG_HOME" ;;
  *)
    echo "usage: bash run.sh <amplifier|licensing|richedit|mathml|pptx|online> [args]" >&2; exit 2 ;;
esac
