# Sourced by test.sh and start.sh: Mono's settings, a display (Xvfb :99) when none is set, and the
# platform stand-in (stubs/PlatformServer) on the ports cfg.ini names, on the database file $1,
# made from src/db when missing. What is started here is stopped on exit.
export MONO_IOMAP=all
started=""
trap 'kill $started 2>/dev/null' EXIT
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    started="$started $!"
fi
dotnet build stubs/PlatformServer -nologo -v q
dotnet stubs/PlatformServer/bin/Debug/net10.0/PlatformServer.dll --sql-port 14330 --client-port 10001 --terminal-port 10002 --geo-port 10004 --db "$1" --schema src/db &
started="$started $!"
for i in $(seq 1 60); do
    (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break
    sleep 1
done
