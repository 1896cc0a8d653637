#!/usr/bin/env bash
# Installs what is missing, builds the site and serves it on 127.0.0.1:PORT until stopped.
#   ./start.sh            serves src/ on port 8080
#   ./start.sh DIR PORT   serves a fresh copy of src/ in DIR, with a new database
set -e
cd "$(dirname "$0")"
packages="mono-devel libmono-sqlite4.0-cil mono-fastcgi-server4 nginx-light sqlite3"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
dotnet build src -v q -nologo
site=src port=${2:-8080}
if [ -n "$1" ]; then
  site=$1
  rm -rf "$site" && cp -r src "$site" && rm -f "$site"/App_Data/*.db
fi
site=$(realpath "$site")
[ -e "$site/App_Data/teachbook.db" ] || sqlite3 "$site/App_Data/teachbook.db" < "$site/App_Data/schema.sql"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      fastcgi_pass 127.0.0.1:$((port + 1000));
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1000)) &
nginx -p "$run" -c "$run/nginx.conf" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
echo "Serving $site on http://127.0.0.1:$port/login.aspx"
wait
