#!/bin/bash
# Starts CyroVik on this machine: MariaDB with db/ loaded, the stand-ins of stubs/, and the web host
# (fastcgi-mono-server4 behind nginx on 127.0.0.1:8080). Stays up until stopped; on stop it ends what it started.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
mkdir -p "$RUN"
export MONO_IOMAP=all

need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
command -v nginx >/dev/null || need="$need nginx-light"
command -v mariadbd >/dev/null || need="$need mariadb-server"
/usr/bin/python3 -c "import aiosmtpd" 2>/dev/null || need="$need python3-aiosmtpd"
if [ -n "$need" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >"$RUN/apt.log"
fi

PIDS=()
stop() {
    trap - EXIT INT TERM
    for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null || true; done
    wait 2>/dev/null || true
}
trap stop EXIT
trap 'exit 0' INT TERM

# MariaDB, in a data folder of its own
DB=$RUN/db
if [ ! -d "$DB/mysql" ]; then
    mariadb-install-db --no-defaults --datadir="$DB" --user=root --auth-root-authentication-method=normal --skip-test-db >"$RUN/db-install.log"
fi
mariadbd --no-defaults --datadir="$DB" --socket="$DB/sock" --port=3306 --bind-address=127.0.0.1 --user=root --pid-file="$DB/pid" >"$RUN/mariadb.log" 2>&1 &
PIDS+=($!)
for i in $(seq 60); do mariadb-admin --socket="$DB/sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
SQL="mariadb --socket=$DB/sock -uroot"
$SQL -e "CREATE DATABASE IF NOT EXISTS cyrovik CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'cyrovik'@'127.0.0.1' IDENTIFIED BY 'cyrovik';
GRANT ALL ON cyrovik.* TO 'cyrovik'@'127.0.0.1';"
for f in db/tables.sql db/data.sql db/procedures/*.sql; do
    [ -f "$f" ] && $SQL cyrovik <"$f"
done

# the stand-ins of stubs/: SMS and push gateway on :9090 (.run/sms.jsonl, .run/push.jsonl), SMTP on :2525 (mail in .run/mail/new)
/usr/bin/python3 stubs/gateway.py "$RUN" cyrovik-key >"$RUN/gateway.log" 2>&1 &
PIDS+=($!)
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$RUN/mail" >"$RUN/smtp.log" 2>&1 &
PIDS+=($!)

# the program; uploads are saved under src/Uploads/<folder>/
mkdir -p src/Uploads/{ProfileImage,Inbox,DocumentUpload,carType,facilitytype,waytoreach,attractiontype,tourtypes,Tourcategory,DocumentCategory,Banners,RoomType,Destination,Package,hotelphoto,FlightBooking,TrainBooking,CarBooking,GeneralBooking}
dotnet build src/CyroVik.csproj -nologo -v q >"$RUN/build.log" || { cat "$RUN/build.log"; exit 1; }
fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 >"$RUN/fastcgi.log" 2>&1 &
PIDS+=($!)
nginx -c "$ROOT/nginx.conf" -p "$ROOT" &
PIDS+=($!)
# the first call of each service compiles and opens it: make them one at a time, before any client comes
for call in App.svc/DoWork AdminPanel.svc/DoWork Service1.svc/GetData; do
    for i in $(seq 120); do
        curl -sf -o /dev/null -X POST -H "Content-Type: application/json" -d 1 http://127.0.0.1:8080/$call && break
        sleep 1
    done
done

echo "CyroVik is up:"
for s in App AdminPanel Service1; do echo "  http://127.0.0.1:8080/$s.svc"; done
wait
