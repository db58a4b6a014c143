#!/usr/bin/env bash
# Builds the site, makes App_Data/blog.mdb from blog.sql when it is absent, and serves the site on
# 127.0.0.1:$PORT (default 8080) with fastcgi-mono-server4 (on $FCGI_PORT, default 9000) behind nginx.
set -e
site=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8080}
fcgi=${FCGI_PORT:-9000}
tmp=${TMPDIR:-/tmp}/elrilor-$port
dotnet build "$site/ElriLor.Web.csproj"
[ -f "$site/App_Data/blog.mdb" ] || sqlite3 "$site/App_Data/blog.mdb" < "$site/App_Data/blog.sql"
mkdir -p "$tmp"
sed -e "s|@TMP@|$tmp|g" -e "s|@PORT@|$port|g" -e "s|@ROOT@|$site|g" -e "s|@FCGI@|$fcgi|g" "$site/nginx.conf" > "$tmp/nginx.conf"
[ -f "$tmp/nginx.pid" ] && kill "$(cat "$tmp/nginx.pid")" 2>/dev/null || true
nginx -c "$tmp/nginx.conf"
echo "ElriLor: http://127.0.0.1:$port/Index.aspx"
exec fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:"$fcgi"
