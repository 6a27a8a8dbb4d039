#!/bin/bash
# 安装、构建并启动站点：私有 MariaDB(127.0.0.1:3307) + mod-mono-server4 + Apache(http://127.0.0.1:8080/)
#   ./run.sh start   启动，Ctrl-C 结束
#   ./run.sh test    启动后运行测试，结束后停止
#   ./run.sh stop    停止由 start 启动的进程
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
DATA="$RUN/mariadb"
SOCK="$RUN/mysqld.sock"
MONO_PORT=9000
export MONO_IOMAP=all

install() {
    local missing=""
    for pair in curl:curl apache2:apache2 mod-mono-server4:mono-apache-server4 mcs:mono-devel mariadbd:mariadb-server; do
        command -v "${pair%%:*}" >/dev/null || missing="$missing ${pair##*:}"
    done
    [ -e /usr/lib/apache2/modules/mod_mono.so ] || missing="$missing libapache2-mod-mono"
    [ -e /usr/lib/libgdiplus.so ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || missing="$missing libgdiplus"
    [ -d /usr/share/fonts/truetype/dejavu ] || missing="$missing fonts-dejavu-core"
    if [ -n "$missing" ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
    fi
}

stop() {
    for name in apache mono mariadb; do
        [ -f "$RUN/$name.pid" ] && kill "$(cat "$RUN/$name.pid")" 2>/dev/null || true
    done
    for i in $(seq 1 30); do
        pgrep -f "mariadbd.*$DATA" >/dev/null || pgrep -f "applications /:$ROOT/src" >/dev/null || pgrep -f "MIMETIX_ROOT $ROOT " >/dev/null || break
        sleep 0.5
    done
    rm -f "$RUN"/*.pid
}

wait_for() { # 描述 命令...
    local what="$1"; shift
    for i in $(seq 1 120); do
        "$@" >/dev/null 2>&1 && return 0
        sleep 0.5
    done
    echo "$what did not start" >&2; return 1
}

start() {
    install
    (cd "$ROOT/src" && dotnet build -nologo -v q)
    mkdir -p "$RUN" "$ROOT/src/App_Data/mail" "$ROOT/src/UpLoadImage"
    stop
    # 数据库
    if [ ! -d "$DATA/mysql" ]; then
        mariadb-install-db --no-defaults --user=root --datadir="$DATA" --lower-case-table-names=1 >"$RUN/mariadb-install.log"
    fi
    mariadbd --no-defaults --user=root --datadir="$DATA" --port=3307 --bind-address=127.0.0.1 \
        --socket="$SOCK" --lower-case-table-names=1 --pid-file="$RUN/mariadb.pid" \
        --log-error="$RUN/mariadb.log" --skip-log-bin &
    wait_for MariaDB mariadb-admin --socket="$SOCK" ping
    if [ "$1" = fresh ]; then
        mariadb --socket="$SOCK" -e "drop database if exists mimetix"
    fi
    if ! mariadb --socket="$SOCK" -e "use mimetix" 2>/dev/null; then
        mariadb --socket="$SOCK" -e "create database mimetix default charset utf8mb4;
            create user if not exists mimetix@'127.0.0.1' identified by 'mimetix';
            grant all on mimetix.* to mimetix@'127.0.0.1'"
        mariadb --socket="$SOCK" mimetix < "$ROOT/db/schema.sql"
    fi
    # 站点
    mod-mono-server4 --port $MONO_PORT --address 127.0.0.1 --applications "/:$ROOT/src" --nonstop >"$RUN/mono.log" 2>&1 &
    echo $! > "$RUN/mono.pid"
    wait_for mod-mono-server4 bash -c "echo > /dev/tcp/127.0.0.1/$MONO_PORT"
    apache2 -C "Define MIMETIX_ROOT $ROOT" -C "Define MIMETIX_RUN $RUN" -C "Define MIMETIX_MONO_PORT $MONO_PORT" \
        -f "$ROOT/host/apache.conf" -k start
    wait_for Apache curl -sf -o /dev/null http://127.0.0.1:8080/Dd_login.aspx
    echo "site: http://127.0.0.1:8080/"
}

case "$1" in
    start)
        trap 'stop; exit 0' INT TERM
        start
        echo "Ctrl-C stops it"
        while true; do sleep 3600 & wait $!; done
        ;;
    test)
        # 站点运行时会改写邮件账号表 XMLEmail.xml，测试结束后还原
        mkdir -p "$RUN" && cp "$ROOT/src/ashx/XMLEmail.xml" "$RUN/XMLEmail.xml"
        trap 'stop; cp "$RUN/XMLEmail.xml" "$ROOT/src/ashx/XMLEmail.xml"' EXIT
        start fresh
        dotnet test "$ROOT/tests/MimeTix.Web.Tests" -nologo
        ;;
    stop)
        stop
        ;;
    *)
        echo "usage: $0 start|test|stop" >&2; exit 2
        ;;
esac
