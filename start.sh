#!/usr/bin/env bash
# Starts WebNote on 127.0.0.1:PORT (argument or $PORT, default 8080): builds the site, creates the
# SQLite database from App_Data/schema.sql when it is missing, then serves the web root (default src/)
# with nginx in front of mono-fastcgi-server4 (in place of IIS). FCGI_PORT defaults to PORT+1000;
# WEBROOT and NOBUILD=1 let the tests serve a copy of the site without building again.
set -e
cd "$(dirname "$0")"
PORT=${1:-${PORT:-8080}}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1000))}
ROOT=$(cd "${WEBROOT:-src}" && pwd)
[ -n "${NOBUILD:-}" ] || dotnet build src/WebNote.csproj -nologo -v q
[ -f "$ROOT/App_Data/webnote.db" ] || sqlite3 "$ROOT/App_Data/webnote.db" < "$ROOT/App_Data/schema.sql"
RUN=$(mktemp -d)
chmod 755 "$RUN" # nginx workers (nobody, when started as root) keep large post bodies in tmp_body here
mkdir -p "$RUN/logs"
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid nginx.pid;
error_log logs/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path tmp_body; fastcgi_temp_path tmp_fastcgi; proxy_temp_path tmp_proxy;
  uwsgi_temp_path tmp_uwsgi; scgi_temp_path tmp_scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT;
    index index.aspx;
    charset utf-8;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
nginx -p "$RUN" -c nginx.conf &
trap 'set +e; kill $! 2>/dev/null; wait $! 2>/dev/null; rm -rf "$RUN"' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:$FCGI_PORT
