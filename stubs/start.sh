#!/usr/bin/env bash
# Starts what the module talks to on this machine, each unless one answers there already: Redis
# (Debian's redis-server, installed when missing) on 127.0.0.1:6379, and the WeChat API stand-in
# (stubs/WechatApi) on http://127.0.0.1:5080, whose console goes to $TMPDIR/wechat-api-stand-in.log.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
log=${TMPDIR:-/tmp}/wechat-api-stand-in.log
stand_in=http://127.0.0.1:5080

wait_for() {
  for _ in $(seq 1 60); do
    if "$@" >/dev/null 2>&1; then return 0; fi
    sleep 1
  done
  echo "start.sh: no answer from: $*" >&2
  return 1
}

if ! command -v redis-server >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq redis-server >/dev/null
fi
if ! redis-cli -h 127.0.0.1 -p 6379 ping >/dev/null 2>&1; then
  redis-server --bind 127.0.0.1 --port 6379 --save '' --appendonly no --daemonize yes >/dev/null
fi
wait_for redis-cli -h 127.0.0.1 -p 6379 ping

if ! curl -sf "$stand_in/stand-in/messages" >/dev/null; then
  dotnet build "$here/WechatApi" -c Release -nologo -v q
  # Tokens that Redis still holds from an earlier stand-in are unknown to the new one.
  redis-cli -h 127.0.0.1 -p 6379 flushdb >/dev/null
  (cd "$here/WechatApi" && exec nohup dotnet bin/Release/net10.0/WechatApi.dll --urls "$stand_in") >"$log" 2>&1 &
fi
wait_for curl -sf "$stand_in/stand-in/messages"
echo "Redis answers on 127.0.0.1:6379, the WeChat API stand-in on $stand_in (console: $log)"
