#!/usr/bin/env bash
# Starts the SQL Server stand-in (127.0.0.1,14330, login sa / Xem@gio1, data in ~/xem_gio_data,
# 4750 DB and HIS created from their scripts when missing) and the gateway stand-in
# (http://127.0.0.1:18080/, accounts and cards in ~/xem_gio_data/gateway.json), points the form's
# gateway settings at it (gateway.config), then starts the form in its output folder.
set -eu
top=$(cd "$(dirname "$0")" && pwd)
app=$top/src/bin/Debug/net48
sql=$top/stubs/SqlServer/bin/Debug/net48
egw=$top/stubs/Gateway/bin/Debug/net48
[ -f "$app/Xem_gio.exe" ] || dotnet build "$top/tests/Xem_gio.Tests.csproj" >/dev/null
mono "$sql/SqlServer.exe" 14330 sa 'Xem@gio1' "$HOME/xem_gio_data" DB4750="$app/Schema_4750.sql" HIS_ST="$sql/his_schema.sql" HIS_HA="$sql/his_schema.sql" &
mkdir -p "$HOME/xem_gio_data"
[ -f "$HOME/xem_gio_data/gateway.json" ] || cp "$egw/gateway.json" "$HOME/xem_gio_data/gateway.json"
mono "$egw/Gateway.exe" 18080 "$HOME/xem_gio_data/gateway.json" &
printf '<appSettings>\n  <add key="egw_url" value="http://127.0.0.1:18080/" />\n  <add key="ping_host" value="127.0.0.1" />\n</appSettings>\n' > "$app/gateway.config"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
cd "$app"
LANG=vi_VN.UTF-8 mono Xem_gio.exe
