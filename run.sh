#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:8080/ (nginx -> fastcgi-mono-server4 on 127.0.0.1:9000),
# with the mail server stand-in on 127.0.0.1:2525. Runs in the foreground; Ctrl-C stops all it started.
set -eu
cd "$(dirname "$0")"
root=$PWD/src
dotnet build src/DRARORIA.csproj -nologo -v q
mkdir -p src/images src/App_Data
[ -f src/App_Data/draroria.db ] || sqlite3 src/App_Data/draroria.db < src/App_Data/schema.sql

run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $run/body;
  server {
    listen 127.0.0.1:8080;
    root $root;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF

pids=()
stop() { kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "$run"; }
trap stop EXIT
trap 'exit 0' INT TERM
aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox src/App_Data/mail & pids+=($!)
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:9000 & pids+=($!)
nginx -c "$run/nginx.conf" -g 'daemon off;' & pids+=($!)
echo "Serving http://127.0.0.1:8080/"
wait
