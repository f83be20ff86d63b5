#!/usr/bin/env bash
# Starts the stand-in servers (see Program.cs) and points the app's server names at this machine.
# Source it: it also exports SSL_CERT_DIR, so that the processes started after it trust the
# stand-in's certificate. Safe to run again.
servidores=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
nomes="webservice.example portal.example www.blog.example smtp.empresa.example"
grep -q "127.0.0.1 $nomes" /etc/hosts || echo "127.0.0.1 $nomes" >> /etc/hosts
certs="$servidores/certs"
if [ ! -f "$certs/server.pem" ]; then
    mkdir -p "$certs/ca"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Stand-in CA" \
        -keyout "$certs/ca.key" -out "$certs/ca/ca.pem" 2>/dev/null
    openssl req -newkey rsa:2048 -nodes -subj "/CN=webservice.example" \
        -keyout "$certs/server.key" -out "$certs/server.csr" 2>/dev/null
    printf 'subjectAltName=%s\nextendedKeyUsage=serverAuth\n' "$(printf 'DNS:%s,' $nomes | sed 's/,$//')" > "$certs/ext"
    openssl x509 -req -in "$certs/server.csr" -CA "$certs/ca/ca.pem" -CAkey "$certs/ca.key" \
        -CAcreateserial -days 825 -extfile "$certs/ext" -out "$certs/server.pem" 2>/dev/null
    openssl rehash "$certs/ca"
fi
export SSL_CERT_DIR="$(openssl version -d | cut -d'"' -f2)/certs:$certs/ca"
if ! { [ -f "$servidores/servers.pid" ] && kill -0 "$(cat "$servidores/servers.pid")" 2>/dev/null; }; then
    dotnet build -v q -nologo -clp:NoSummary "$servidores" >&2
    (cd "$servidores" && exec nohup dotnet bin/Debug/net10.0/Servers.dll > servers.log 2>&1) &
    echo $! > "$servidores/servers.pid"
    for _ in $(seq 120); do
        curl -sf -o /dev/null http://www.blog.example/blog/feed && break
        sleep 0.5
    done
fi
