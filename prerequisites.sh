#!/usr/bin/env bash
# Installs what a new Debian machine lacks to build, run and test the project (run as root).
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y mono-complete xvfb xauth gcc libc6-dev python3 xdg-utils iproute2 iputils-ping
