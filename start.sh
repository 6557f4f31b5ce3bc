#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:8080/: installs what is missing (Debian packages), starts PostgreSQL,
# creates the database with its schema on the first run, then serves src/ with fastcgi-mono-server4 behind nginx.
set -eu
cd "$(dirname "$0")"
SRC="$PWD/src"
PACKAGES="mono-fastcgi-server4 mono-mcs nginx-light odbc-postgresql unixodbc postgresql curl"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PACKAGES >/dev/null
fi

# A socket lock left by a server that did not stop cleanly can name a live process and block the start.
pg_ctlcluster 15 main status >/dev/null 2>&1 || { rm -f /var/run/postgresql/.s.PGSQL.5432.lock; pg_ctlcluster 15 main start; }
if ! su postgres -c "psql -tAc \"select 1 from pg_database where datname = 'productmaster'\"" | grep -q 1; then
    su postgres -c "psql -q -c \"create role productmaster login password 'productmaster'\""
    su postgres -c "createdb -O productmaster productmaster"
    PGPASSWORD=productmaster psql -q -h 127.0.0.1 -U productmaster productmaster -f src/App_Data/schema.sql
fi

pkill -f fastcgi-mono-server4 || true
cat > /etc/nginx/conf.d/productmaster.conf <<CONF
server {
    listen 127.0.0.1:8080;
    root $SRC;
    index Default.aspx;
    location / {
        fastcgi_pass 127.0.0.1:9000;
        include /etc/nginx/fastcgi_params;
        fastcgi_param PATH_INFO "";
        fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
}
CONF
nginx -s reload 2>/dev/null || nginx

# The first request compiles the page; wait until it answers. Each round starts the Mono server when none runs:
# one started while the port of the server stopped above is still held exits at once.
for i in $(seq 60); do
    pgrep -f fastcgi-mono-server4 > /dev/null || { nohup fastcgi-mono-server4 /applications=/:"$SRC" /socket=tcp:127.0.0.1:9000 > /tmp/productmaster-mono.log 2>&1 & }
    curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break
    sleep 2
done
echo "The site runs at http://127.0.0.1:8080/Default.aspx"
