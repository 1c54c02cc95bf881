#!/usr/bin/env bash
# Makes the 32-bit runtime ready (../shared/RUNTIME.md, steps 2 and 3): the Debian packages, then the
# i386 (armhf on arm64) Mono runtime extracted into .mono32/ with its config pointed at its own libraries.
# Running it again does no harm.
set -euo pipefail
cd "$(dirname "$0")/.."
arch=i386
[ "$(dpkg --print-architecture)" = arm64 ] && arch=armhf
export DEBIAN_FRONTEND=noninteractive
pkgs="mono-devel xvfb xauth libc6:$arch zlib1g:$arch libgssapi-krb5-2:$arch libgl1:$arch libgl1-mesa-dri:$arch libglx-mesa0:$arch libglut3.12:$arch"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
    dpkg --add-architecture "$arch"
    apt-get update -qq
    apt-get install -y -qq --no-install-recommends $pkgs >/dev/null
fi
if [ ! -x .mono32/usr/bin/mono-sgen ]; then
    rm -rf .mono32 && mkdir -p .mono32/deb
    (cd .mono32/deb && apt-get download -qq "mono-runtime-sgen:$arch" "mono-runtime-common:$arch")
    for deb in .mono32/deb/*.deb; do dpkg -x "$deb" .mono32; done
fi
sed "s|\$mono_libdir|$PWD/.mono32/usr/lib|g" .mono32/etc/mono/config > .mono32/config
