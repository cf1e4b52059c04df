#!/bin/bash
# Stand-in for the Microsoft identity platform's sign-in service, for "Modern Authentication (MFA)" of Export to
# Office 365: runs sign-in-server.py at https://localhost:<port>/ with a self-signed certificate for localhost,
# which Mono trusts (cert-sync --user) while the server runs.
#   eval "$(bash stubs/SignInService/sign-in-server.sh start)"   # prints ZR_SIGNIN_DIR/PORT/USER and MSAL_AUTHORITY
#   bash stubs/SignInService/sign-in-server.sh stop              # uses ZR_SIGNIN_DIR; removes the certificate's trust
# Without ZR_SIGNIN_DIR the server lives in /tmp/zr-signin.<pid of the calling shell>.
# ZR_SIGNIN_PORT picks the port (default: first free one from 10443), ZR_SIGNIN_USER the user (default test@localhost).
set -e
D=${ZR_SIGNIN_DIR:-/tmp/zr-signin.$PPID}
# Mono's certificate store of this user, where cert-sync --user writes and the program looks
STORE=${XDG_CONFIG_HOME:-$HOME/.config}/.mono
store_files() { [ ! -d "$STORE" ] || find "$STORE" | sort; }
case "$1" in
start)
  mkdir -p "$D"
  PORT=${ZR_SIGNIN_PORT:-}
  if [ -z "$PORT" ]; then
    PORT=10443
    while (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; do PORT=$((PORT + 1)); done
  fi
  USER_NAME=${ZR_SIGNIN_USER:-test@localhost}
  # a subject of its own: cert-sync drops a stand-in's trust when another with the same subject is added
  openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=localhost/OU=sign-in stand-in $(openssl rand -hex 8)" -addext subjectAltName=DNS:localhost \
    -keyout "$D/key.pem" -out "$D/cert.pem" 2>/dev/null
  store_files > "$D/store.before"
  cert-sync --quiet --user "$D/cert.pem" >/dev/null
  store_files | comm -13 "$D/store.before" - > "$D/store.added"
  python3 "$(dirname "$0")/sign-in-server.py" "$D" "$PORT" "$USER_NAME" </dev/null >"$D/server.log" 2>&1 &
  echo $! > "$D/pid"
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.1; done
  echo "export ZR_SIGNIN_DIR=$D ZR_SIGNIN_PORT=$PORT ZR_SIGNIN_USER=$USER_NAME MSAL_AUTHORITY=https://localhost:$PORT/"
  ;;
stop)
  [ -f "$D/pid" ] || { echo "no server in $D" >&2; exit 1; }
  kill "$(cat "$D/pid")" 2>/dev/null || true
  sort -r "$D/store.added" | xargs -r -d '\n' rm -df
  rm -rf "$D"
  ;;
*)
  echo "usage: $0 start|stop" >&2; exit 2
  ;;
esac
