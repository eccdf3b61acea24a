# Sourced by test.sh and start.sh: installs what is missing from Debian's packages, then starts
# what the program and its tests need, when it is not running yet: MariaDB with the stand-in
# database (stubs/database), the models mirror stand-in (stubs/mirror) on 127.0.0.1:8089, and
# Xvfb when there is no display.
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
packages="mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil
	libmono-system-web-extensions4.0-cil libgdiplus libsqlite3-0 xvfb xauth mariadb-server mariadb-client python3"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
	apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $missing >/dev/null
fi

wait_for() { for i in $(seq 1 60); do eval "$1" >/dev/null 2>&1 && return 0; sleep 0.5; done; echo "not started: $2" >&2; return 1; }

if ! mariadb -e 'select 1' >/dev/null 2>&1; then
	mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
	(mysqld_safe >/dev/null 2>&1 &)
	wait_for "mariadb -e 'select 1'" MariaDB
fi
mariadb -e 'select 1 from belbevex.DBStyle limit 1' >/dev/null 2>&1 || mariadb < "$here/database/belbevex.sql"

if ! (echo > /dev/tcp/127.0.0.1/8089) 2>/dev/null; then
	(python3 "$here/mirror/mirror.py" 8089 >/tmp/belbevex-mirror.log 2>&1 &)
	wait_for "echo > /dev/tcp/127.0.0.1/8089" "models mirror"
fi

if [ -z "$DISPLAY" ]; then
	(Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &)
	export DISPLAY=:99
	wait_for "[ -e /tmp/.X11-unix/X99 ]" Xvfb
fi
