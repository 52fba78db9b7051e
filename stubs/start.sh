#!/bin/bash
# Starts what the program's database needs on this machine: MariaDB on a data folder outside the
# repository, and the SQL Server stand-in (stubs/SqlServer) in front of it. A service that already
# answers is left as it is. ERP_DB_DIR sets the folder (data, logs, socket).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
setting() { sed -n "s/.*\"$1\": *\"\{0,1\}\([^\",]*\).*/\1/p" "$here/SqlServer/settings.json"; }
port=$(setting Port) dbport=$(setting MariaDbPort) dbuser=$(setting MariaDbUser) dbpass=$(setting MariaDbPassword)
base="${ERP_DB_DIR:-${TMPDIR:-/tmp}/erp-db}"
mkdir -p "$base"

db_answers() { mariadb --no-defaults --protocol=tcp -h127.0.0.1 -P"$dbport" -u"$dbuser" -p"$dbpass" -e 'select 1' >/dev/null 2>&1; }
stub_answers() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
wait_for() { for _ in $(seq 120); do "$1" && return; sleep 0.5; done; echo "$2 did not answer, see $3" >&2; exit 1; }

if ! db_answers; then
  # lower_case_table_names: the code spells table names in many cases. MSSQL mode reads [names]
  # (and brings ANSI_QUOTES, PIPES_AS_CONCAT, IGNORE_SPACE, NO_*_OPTIONS); NO_BACKSLASH_ESCAPES
  # keeps '\' in literals as SQL Server does; no STRICT_* mode, like SQL Server's conversions.
  opts=(--no-defaults --user="$(id -un)" --datadir="$base/data" --lower-case-table-names=1
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci)
  if [ ! -d "$base/data/mysql" ]; then
    mariadb-install-db "${opts[@]}" --skip-test-db >"$base/install.log" 2>&1
  fi
  cat >"$base/init.sql" <<SQL
CREATE USER IF NOT EXISTS '$dbuser'@'127.0.0.1';
ALTER USER '$dbuser'@'127.0.0.1' IDENTIFIED BY '$dbpass';
GRANT ALL PRIVILEGES ON *.* TO '$dbuser'@'127.0.0.1';
SQL
  setsid mariadbd "${opts[@]}" --port="$dbport" --bind-address=127.0.0.1 --skip-name-resolve \
    --socket="$base/mariadb.sock" --pid-file="$base/mariadb.pid" --log-error="$base/mariadb.log" \
    --init-file="$base/init.sql" --sql-mode=MSSQL,NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION \
    </dev/null >/dev/null 2>&1 &
  wait_for db_answers MariaDB "$base/mariadb.log"
fi

if ! stub_answers; then
  dotnet build "$here/SqlServer/SqlServer.csproj" -c Release -nologo -v q >"$base/sqlserver-build.log" 2>&1 \
    || { cat "$base/sqlserver-build.log" >&2; exit 1; }
  setsid dotnet "$here/SqlServer/bin/Release/net10.0/SqlServer.dll" </dev/null >"$base/sqlserver.log" 2>&1 &
  wait_for stub_answers "The SQL Server stand-in" "$base/sqlserver.log"
fi

# The print spooler stand-in (winspool.drv under Mono, see the program's config) and the WhatsApp
# gateway stand-in.
bash "$here/winspool/build.sh"
bash "$here/WhatsAppGateway/start.sh"
