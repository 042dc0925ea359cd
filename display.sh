# Sourced by test.sh and start.sh: Mono's settings, and a display (Xvfb :99, stopped on exit) when none is set.
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    trap "kill $! 2>/dev/null" EXIT
    sleep 2
fi
