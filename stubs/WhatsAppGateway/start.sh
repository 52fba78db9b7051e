#!/usr/bin/env bash
# Starts the WhatsApp gateway stand-in on 127.0.0.1 (port: $1, WHATSAPP_GATEWAY_PORT or 18080) unless it already answers.
port="${1:-${WHATSAPP_GATEWAY_PORT:-18080}}"
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
answers && exit 0
nohup python3 "$(dirname "$0")/gateway.py" "$port" >>"${TMPDIR:-/tmp}/whatsapp-gateway.log" 2>&1 &
echo $! >"${TMPDIR:-/tmp}/whatsapp-gateway.pid"
for _ in $(seq 50); do answers && exit 0; sleep 0.2; done
echo "WhatsApp gateway stand-in did not start on port $port" >&2; exit 1
