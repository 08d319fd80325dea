#!/bin/bash
# Serves the site (src/, built with `dotnet build`) with Mono on 127.0.0.1:
# nginx (HTTP on PORT) -> fastcgi-mono-server4 (Mono's ASP.NET host, FastCGI on FCGI_PORT).
# usage: scripts/serve.sh start|stop|status     env: PORT (8091), FCGI_PORT (9091), RUN (run/)
set -euo pipefail
HERE=$(cd "$(dirname "$0")/.." && pwd)
SITE=$HERE/src
RUN=${RUN:-$HERE/run}
PORT=${PORT:-8091}
FCGI_PORT=${FCGI_PORT:-9091}
mkdir -p "$RUN/tmp"
export TMPDIR="$RUN/tmp"              # Mono compiles .aspx/.master/.ashx into $TMPDIR/<user>-temp-aspnet-0
export MONO_IOMAP=all                 # request URLs match file names in any case; '\' in paths works

status_code() { curl -s --noproxy '*' -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/" || true; }

start() {
  [ -f "$SITE/bin/ZENNORIA.dll" ] || { echo "build first: dotnet build ZENNORIA.sln"; return 1; }
  stop > /dev/null                    # a server left over from an earlier start with the same RUN
  cat > "$RUN/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log warn;
events { worker_connections 64; }
http {
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN/nginx-body;
    fastcgi_temp_path $RUN/nginx-fastcgi;
    proxy_temp_path $RUN/nginx-proxy;
    uwsgi_temp_path $RUN/nginx-uwsgi;
    scgi_temp_path $RUN/nginx-scgi;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        # Mono's host serves App_Data, bin and obj like any folder (IIS would refuse them)
        location ~* ^/(app_data|bin|obj)(/|\$) { return 404; }
        location / {
            fastcgi_index Default.aspx;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
        }
    }
}
CONF
  fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:$FCGI_PORT \
      --printlog --loglevels=Standard > "$RUN/server.log" 2>&1 < /dev/null &
  echo $! > "$RUN/server.pid"
  nginx -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf" > "$RUN/nginx.out" 2>&1 < /dev/null &
  echo $! > "$RUN/nginx.launcher.pid"
  # nginx answers 502 until the Mono host listens; the first answer from the site (any status) means it is up.
  local code=000
  for i in $(seq 1 120); do
    code=$(status_code)
    case $code in 000|502|503|504) sleep 0.5 ;; *) echo "serving $SITE on http://127.0.0.1:$PORT/"; return 0 ;; esac
  done
  echo "no answer from the site (last: $code)"; tail -20 "$RUN/server.log" "$RUN/nginx-error.log" 2>/dev/null || true
  return 1
}

stop() {
  for f in nginx.launcher.pid server.pid; do
    [ -f "$RUN/$f" ] || continue
    pid=$(cat "$RUN/$f")
    kill "$pid" 2>/dev/null || true
    # wait until gone (or a zombie, where PID 1 does not reap orphans)
    for i in $(seq 1 20); do [ -n "$(ps -o stat= -p "$pid" 2>/dev/null | grep -v Z)" ] || break; sleep 0.25; done
    kill -9 "$pid" 2>/dev/null || true
    rm -f "$RUN/$f"
  done
  echo stopped
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  status) status_code; echo ;;
  *) echo "usage: $0 start|stop|status"; exit 2 ;;
esac
