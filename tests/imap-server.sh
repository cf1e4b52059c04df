#!/bin/bash
# Throwaway dovecot IMAP server on 127.0.0.1 for runs and tests (plain login, no TLS).
#   eval "$(bash tests/imap-server.sh start)"   # prints ZR_IMAP_DIR/HOST/PORT/USER/PASSWORD
#   bash tests/imap-server.sh stop              # uses ZR_IMAP_DIR
# Without ZR_IMAP_DIR the server lives in /tmp/zr-imap.<pid of the calling shell>.
# ZR_IMAP_PORT picks the port (default: first free one from 10143).
set -e
case "$1" in
start)
  D=${ZR_IMAP_DIR:-/tmp/zr-imap.$PPID}
  mkdir -p "$D"
  chmod 755 "$D"
  PORT=${ZR_IMAP_PORT:-}
  if [ -z "$PORT" ]; then
    PORT=10143
    while (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; do PORT=$((PORT + 1)); done
  fi
  USER_NAME=${ZR_IMAP_USER:-test@localhost}
  PASS=${ZR_IMAP_PASSWORD:-test-pass}
  if [ "$(id -u)" = 0 ]; then
    MAIL_UID=65534; MAIL_GID=65534; LOGIN_USER=dovenull; INTERNAL_USER=dovecot
  else
    MAIL_UID=$(id -u); MAIL_GID=$(id -g); LOGIN_USER=$(id -un); INTERNAL_USER=$(id -un)
  fi
  mkdir -p "$D/mail"
  chown "$MAIL_UID:$MAIL_GID" "$D/mail"
  echo "$USER_NAME:{PLAIN}$PASS:$MAIL_UID:$MAIL_GID::$D/mail/$USER_NAME::" > "$D/passwd"
  cat > "$D/dovecot.conf" <<EOF
base_dir = $D/run
state_dir = $D/state
log_path = $D/dovecot.log
protocols = imap
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
default_login_user = $LOGIN_USER
default_internal_user = $INTERNAL_USER
first_valid_uid = 1
mail_location = maildir:~/Maildir
namespace inbox {
  inbox = yes
  separator = /
}
passdb {
  driver = passwd-file
  args = scheme=PLAIN username_format=%u $D/passwd
}
userdb {
  driver = passwd-file
  args = username_format=%u $D/passwd
}
service imap-login {
  chroot =
  inet_listener imap {
    address = 127.0.0.1
    port = $PORT
  }
  inet_listener imaps {
    port = 0
  }
}
service anvil {
  chroot =
}
EOF
  dovecot -c "$D/dovecot.conf"
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.1; done
  echo "export ZR_IMAP_DIR=$D ZR_IMAP_HOST=127.0.0.1 ZR_IMAP_PORT=$PORT ZR_IMAP_USER=$USER_NAME ZR_IMAP_PASSWORD=$PASS"
  ;;
stop)
  D=${ZR_IMAP_DIR:-/tmp/zr-imap.$PPID}
  [ -f "$D/dovecot.conf" ] || { echo "no server in $D" >&2; exit 1; }
  dovecot -c "$D/dovecot.conf" stop || true
  sleep 0.5
  rm -rf "$D"
  ;;
*)
  echo "usage: $0 start|stop" >&2; exit 2
  ;;
esac
