#!/bin/bash
# Sets up a stand-in for the estimating system's unit-price database on this
# machine: starts Debian's Firebird 3 server (firebird3.0-server) on
# 127.0.0.1:3050 if it is not running, makes sure user ZENVOVIK/zenvovik
# exists, and recreates /var/lib/firebird/3.0/data/zenvovik_tanka.fdb
# (owner ZENVOVIK, UTF8) from schema.sql beside this script.
# Idempotent; needs root and no input. Works without systemd.
set -e

HERE=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
DB=/var/lib/firebird/3.0/data/zenvovik_tanka.fdb
SECDB=/var/lib/firebird/3.0/system/security3.fdb
USER_NAME=ZENVOVIK
USER_PW=zenvovik

listening() { (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; }

wait_listening() {
  for _ in $(seq 1 60); do listening && return 0; sleep 0.5; done
  echo "tankadb: Firebird is not listening on 127.0.0.1:3050" >&2
  return 1
}

start_server() {
  listening && return 0
  /etc/init.d/firebird3.0 start || true
  wait_listening
}

stop_server() {
  /etc/init.d/firebird3.0 stop || true
  for _ in $(seq 1 60); do listening || return 0; sleep 0.5; done
}

isql() { isql-fb -q -b -ch UTF8 "$@"; }

start_server

# The SYSDBA password Debian's postinst stored (may be absent).
ISC_PASSWORD=
[ -r /etc/firebird/3.0/SYSDBA.password ] && . /etc/firebird/3.0/SYSDBA.password

# Drop the old database (as its owner, else SYSDBA). If that fails (e.g. a
# client is still attached), restart the server to drop attachments and
# delete the file.
if [ -e "$DB" ]; then
  if ! echo 'DROP DATABASE;' | isql -user "$USER_NAME" -password "$USER_PW" "localhost:$DB" >/dev/null 2>&1 \
    && ! echo 'DROP DATABASE;' | isql -user SYSDBA -password "$ISC_PASSWORD" "localhost:$DB" >/dev/null 2>&1; then
    stop_server
    rm -f "$DB"
    start_server
  fi
fi

# Make sure the user exists with this password and may create databases:
# through SYSDBA over TCP (attached to a scratch database at $DB, dropped at
# once); failing that, in embedded mode on the security database with the
# server stopped.
if ! isql >/dev/null 2>&1 <<EOF
CREATE DATABASE 'localhost:$DB' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD';
CREATE OR ALTER USER $USER_NAME PASSWORD '$USER_PW' USING PLUGIN Srp;
GRANT CREATE DATABASE TO USER $USER_NAME;
COMMIT;
DROP DATABASE;
EOF
then
  rm -f "$DB"
  echo "tankadb: SYSDBA login failed; creating $USER_NAME in embedded mode" >&2
  stop_server
  echo "CREATE OR ALTER USER $USER_NAME PASSWORD '$USER_PW' USING PLUGIN Srp;
        GRANT CREATE DATABASE TO USER $USER_NAME; COMMIT;" \
    | runuser -u firebird -- isql-fb -q -b -user SYSDBA "$SECDB"
  start_server
fi

# Create the database as ZENVOVIK (so it owns it) and load the schema.
echo "CREATE DATABASE 'localhost:$DB' USER '$USER_NAME' PASSWORD '$USER_PW' DEFAULT CHARACTER SET UTF8;" | isql
isql -user "$USER_NAME" -password "$USER_PW" -i "$HERE/schema.sql" "localhost:$DB"
chown firebird:firebird "$DB"
echo "tankadb: $DB ready (user $USER_NAME)"
