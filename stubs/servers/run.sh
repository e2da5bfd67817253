#!/usr/bin/env bash
# Launcher of the stand-in servers (update 5081, VIES 5082, Sentry 5083): run.sh start|stop|status.
set -euo pipefail
ici="$(cd "$(dirname "$0")" && pwd)"
run="${TMPDIR:-/tmp}/simulateurpp-stubs-$(printf %s "$ici" | cksum | cut -d' ' -f1)"
serveurs=("update_server:5081" "vies_server:5082" "sentry_server:5083")
repond() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
case "${1:-start}" in
  start)
    mkdir -p "$run"
    for s in "${serveurs[@]}"; do
      nom="${s%%:*}"; port="${s##*:}"
      repond "$port" && continue
      nohup python3 "$ici/$nom.py" >"$run/$nom.log" 2>&1 </dev/null &
      echo $! >"$run/$nom.pid"
    done
    for s in "${serveurs[@]}"; do
      nom="${s%%:*}"; port="${s##*:}"
      for i in $(seq 1 50); do repond "$port" && break; sleep 0.1; done
      repond "$port" || { echo "$nom ne répond pas sur le port $port (voir $run/$nom.log)" >&2; exit 1; }
    done ;;
  stop)
    for s in "${serveurs[@]}"; do
      f="$run/${s%%:*}.pid"
      if [ -f "$f" ]; then kill "$(cat "$f")" 2>/dev/null || true; rm -f "$f"; fi
    done ;;
  status)
    for s in "${serveurs[@]}"; do
      repond "${s##*:}" && echo "${s%%:*} :${s##*:} up" || echo "${s%%:*} :${s##*:} down"
    done ;;
  *) echo "usage: $0 start|stop|status" >&2; exit 2 ;;
esac
