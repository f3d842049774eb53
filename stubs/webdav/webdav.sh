#!/usr/bin/env bash
# Stand-in for the Remote mode's WebDAV server (see httpd.conf): starts or stops apache2 on 127.0.0.1:80
# and :443 with this folder's configuration and its files in $WEBDAV_DIR (default /tmp/sde2-webdav), and writes
# remote.txt: the account 127.0.0.1:<user>:<password>, encrypted as sde2_tcp.DecryptString reads it
# (AES-256-CBC, key and IV by PBKDF2-SHA1 of the code's password and salt, 1000 rounds), in base64.
# Its HTTPS certificate for 127.0.0.1 is self-signed, new at each start, and made the only one in this
# user's Mono trust store (cert-sync --user), so that the program, run by the same user, trusts it.
# Usage: webdav.sh start|stop
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
export WEBDAV_DIR="${WEBDAV_DIR:-/tmp/sde2-webdav}"
export WEBDAV_RUNAS="$( [ "$(id -u)" = 0 ] && echo www-data || id -un )"
stop() {
    if [ -f "$WEBDAV_DIR/httpd.pid" ]; then
        apache2 -f "$here/httpd.conf" -k stop || true
        for i in $(seq 50); do [ -f "$WEBDAV_DIR/httpd.pid" ] || break; sleep 0.1; done
    fi
}
case "${1:-}" in
start)
    stop
    rm -rf "$WEBDAV_DIR"
    mkdir -p "$WEBDAV_DIR/www/OPRATE" "$WEBDAV_DIR/www/remote" "$WEBDAV_DIR/lock"
    user=sde2
    pass=$(openssl rand -hex 8)
    htpasswd -bc "$WEBDAV_DIR/passwd" "$user" "$pass" 2> /dev/null
    kdf=$(openssl kdf -keylen 48 -kdfopt digest:SHA1 -kdfopt 'pass:<password>' \
        -kdfopt 'salt:<salt-placeholder>' -kdfopt iter:1000 PBKDF2 | tr -d ':\n')
    printf '%s' "127.0.0.1:$user:$pass" | openssl enc -aes-256-cbc -K "${kdf:0:64}" -iv "${kdf:64:32}" -a -A \
        > "$WEBDAV_DIR/www/remote/remote.txt"
    chown -R "$WEBDAV_RUNAS" "$WEBDAV_DIR/www/OPRATE" "$WEBDAV_DIR/lock"
    # a subject of its own each time: the store files certificates by subject
    openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/O=SDE2 WebDAV stand-in $(openssl rand -hex 4)/CN=127.0.0.1" \
        -addext "subjectAltName=IP:127.0.0.1" -addext "basicConstraints=critical,CA:FALSE" \
        -keyout "$WEBDAV_DIR/key.pem" -out "$WEBDAV_DIR/cert.pem" 2> /dev/null
    cert-sync --user --quiet "$WEBDAV_DIR/cert.pem"      # adds it
    cert-sync --user --quiet "$WEBDAV_DIR/cert.pem"      # drops those of earlier starts
    apache2 -f "$here/httpd.conf" -k start
    for i in $(seq 50); do [ -f "$WEBDAV_DIR/httpd.pid" ] && break; sleep 0.1; done
    echo "WebDAV server on http://127.0.0.1/ and https://127.0.0.1/ (files in $WEBDAV_DIR)"
    ;;
stop)
    stop
    ;;
*)
    echo "usage: $0 start|stop" >&2; exit 2
    ;;
esac
