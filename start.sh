#!/usr/bin/env bash
# Starts the site in .run/: MariaDB (creating the database from the schema when it is new),
# the SMTP sink (mail lands in .run/mail/new), fastcgi-mono-server4 and nginx.
# The process ids go to .run/pids: stop with `kill $(cat .run/pids)`.
set -eu
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
WEB=$ROOT/002_RoomBooking/src/RoomBooking/RoomBookingUI
SOCK=$RUN/mariadb.sock
mkdir -p "$RUN/log" "$RUN/nginx" "$RUN/mail/cur" "$RUN/mail/new" "$RUN/mail/tmp"

NEW=0
if [ ! -d "$RUN/db" ]; then
  mariadb-install-db --no-defaults --datadir="$RUN/db" --user=root --auth-root-authentication-method=socket > "$RUN/log/install-db.log"
  NEW=1
fi
mariadbd --no-defaults --datadir="$RUN/db" --user=root --port=3307 --bind-address=127.0.0.1 \
  --socket="$SOCK" --pid-file="$RUN/mariadb.pid" --log-error="$RUN/log/mariadb.log" &
echo $! > "$RUN/pids"
for i in $(seq 60); do mariadb-admin --socket="$SOCK" -u root ping > /dev/null 2>&1 && break; sleep 0.5; done
if [ $NEW = 1 ]; then
  mariadb --socket="$SOCK" -u root -e "CREATE DATABASE RoomBooking;
    CREATE USER 'roombooking'@'localhost' IDENTIFIED BY 'roombooking'; GRANT ALL ON RoomBooking.* TO 'roombooking'@'localhost';"
  mariadb --socket="$SOCK" -u root RoomBooking < 001_DLL/db/RoomBooking.sql
fi

/usr/bin/python3 -m aiosmtpd -n -l localhost:2525 -c aiosmtpd.handlers.Mailbox "$RUN/mail" > "$RUN/log/smtp.log" 2>&1 &
echo $! >> "$RUN/pids"

fastcgi-mono-server4 --applications=/:"$WEB" --socket=tcp:127.0.0.1:9000 > "$RUN/log/mono.log" 2>&1 &
echo $! >> "$RUN/pids"

cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/log/nginx.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/nginx;
  server {
    listen 127.0.0.1:8080;
    root $WEB;
    location = /favicon.ico { return 404; }
    location / {
      fastcgi_index Default.aspx;
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf" &
echo $! >> "$RUN/pids"

for i in $(seq 120); do curl -sf -o /dev/null http://localhost:8080/Default.aspx && break; sleep 1; done
echo "The site is at http://localhost:8080/"
