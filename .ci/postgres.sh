# Sourced by .ci/run (and usable by hand: `. .ci/postgres.sh` as root): starts a PostgreSQL cluster of its own
# as the postgres user on 127.0.0.1:5432 unless one answers there already, creates the login role
# `directplanning` that the program logs in with, and stops on exit the cluster it started (nothing else).
PG_BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
PG_PORT=5432
if "$PG_BIN/pg_isready" -q -h 127.0.0.1 -p $PG_PORT; then
  # A server already answers there (started by hand or by the machine): the role is created through its socket.
  PG_SOCKET=/var/run/postgresql
else
  PG_DATA=$(mktemp -d /tmp/dp-postgres.XXXXXX)
  chown postgres: "$PG_DATA"
  su postgres -s /bin/sh -c "'$PG_BIN/initdb' -D '$PG_DATA' -A peer --auth-host=scram-sha-256 -E UTF8 --locale=C.UTF-8" >/dev/null
  su postgres -s /bin/sh -c "'$PG_BIN/pg_ctl' -D '$PG_DATA' -l '$PG_DATA/server.log' -w -o \"-c listen_addresses=127.0.0.1 -p $PG_PORT -k '$PG_DATA'\" start" >/dev/null
  PG_SOCKET=$PG_DATA
  trap "su postgres -s /bin/sh -c \"'$PG_BIN/pg_ctl' -D '$PG_DATA' -m fast stop\" >/dev/null; rm -rf '$PG_DATA'" EXIT
fi
# The role the planning layer logs in with (the password is the one the program's code gives); it creates the
# planning bases, one database each, and the roles their creation script grants.
su postgres -s /bin/sh -c "'$PG_BIN/psql' -q -h '$PG_SOCKET' -p $PG_PORT -d postgres -v ON_ERROR_STOP=1" <<'SQL' || echo "The role directplanning could not be created through $PG_SOCKET: the running server must have it."
DO $$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'directplanning') THEN
    CREATE ROLE directplanning LOGIN CREATEDB CREATEROLE PASSWORD '<DB_PASSWORD>';
  END IF;
END $$;
SQL
