#!/usr/bin/env bash
# Starts the program as a user runs it: builds if needed, starts the application server stand-in
# (stubs/CentaurServer) on 127.0.0.1:8731, then Tortadex.SysMain.exe with its data folder, under
# xvfb-run when DISPLAY is unset. Arguments are passed on to the program (e.g. -culture_name=cs-CZ).
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
port=${CENTAUR_PORT:-8731}
app=019_TortadexSysMain/bin/Release/Tortadex.SysMain.exe
server=stubs/CentaurServer/bin/Release/CentaurServer.exe
if [ ! -f "$app" ] || [ ! -f "$server" ]; then
  dotnet build Tortadex.slnx -c Release -nologo -v q -clp:ErrorsOnly || exit 1
fi
mkdir -p "${XDG_DATA_HOME:-$HOME/.local/share}/tortadex-centaur"
mono "$server" --port "$port" --data "${XDG_DATA_HOME:-$HOME/.local/share}/tortadex-centaur" &
server_pid=$!
trap 'kill $server_pid 2>/dev/null' EXIT
for _ in $(seq 1 50); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.2
done
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a -s "-screen 0 1280x1024x24" mono "$app" "$@"
else
  mono "$app" "$@"
fi
