#!/usr/bin/env bash
# Stand-in for the vendor's update host, beside serve.py: makes a test CA, a server certificate for localhost
# and update.procid.example, and a code-signing certificate (all in out/), trusts the CA in Mono's
# machine stores, builds the stand-in installer at the given version, signs it with osslsigncode
# and writes the served folder out/www: ProcIDSetup.exe (signed), manifest.xml (also at
# procid/manifest.xml, where ProcID asks for it) and releasenotes.html.
# Usage: setup.sh [VERSION] [PORT]   (defaults 2.0.0.0 and 8443)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
version=${1:-2.0.0.0}
port=${2:-8443}
out=$here/out
mkdir -p "$out/www"
cd "$out"

if [ ! -f ca.crt ]; then
  # A CA name of its own each time: Mono keys its store by the subject, and an older test CA
  # under the same name would stand in the way.
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=ProcID Test CA $(openssl rand -hex 4)" \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" \
    -keyout ca.key -out ca.crt 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=localhost" -keyout server.key -out server.csr 2>/dev/null
  openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -out server.crt \
    -extfile <(printf "subjectAltName=DNS:localhost,DNS:update.procid.example,IP:127.0.0.1\nextendedKeyUsage=serverAuth") 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=ProcID Test Code Signing" -keyout code.key -out code.csr 2>/dev/null
  openssl x509 -req -in code.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -out code.crt \
    -extfile <(printf "extendedKeyUsage=codeSigning") 2>/dev/null
  openssl x509 -in ca.crt -outform DER -out ca.cer
  openssl x509 -in server.crt -outform DER -out server.cer
fi
# Mono's TLS checks chains against its machine store: sync it from the system bundle plus the CA.
cat /etc/ssl/certs/ca-certificates.crt ca.crt > trust-bundle.crt
cert-sync --quiet trust-bundle.crt

dotnet build "$here/installer/Installer.csproj" -nologo -v q -c Release -p:Version="$version" -o "$out/installer" >/dev/null
cp "$out/installer/Installer.exe" "$out/Installer-unsigned.exe"
rm -f www/ProcIDSetup.exe
osslsigncode sign -certs code.crt -key code.key -in "$out/installer/Installer.exe" -out www/ProcIDSetup.exe >/dev/null

cat > www/releasenotes.html <<HTML
<html><body><h3>ProcID $version</h3><ul><li>Identifies newer processors.</li></ul></body></html>
HTML
cat > www/manifest.xml <<XML
<?xml version="1.0" encoding="utf-8"?>
<Manifest>
  <UpgradePackage ProductName="ProcID" Date="2026-12-01" Version="$version" Platform="x64" ForceUpdate="no">
    <InstallURL>
      <Location Language="en">https://localhost:$port/ProcIDSetup.exe</Location>
    </InstallURL>
    <InstallParameters>$out/installed.txt</InstallParameters>
    <ReleaseNotesURL>https://localhost:$port/releasenotes.html</ReleaseNotesURL>
  </UpgradePackage>
</Manifest>
XML
mkdir -p www/procid
cp www/manifest.xml www/procid/manifest.xml
echo "update server folder ready: $out/www (version $version)"
