#!/usr/bin/env bash
# Builds, serves a throwaway copy of the site with a fresh database on 127.0.0.1:8091, runs the tests and stops the site.
set -e
cd "$(dirname "$0")"
site=$(mktemp -d)/site
./start.sh "$site" 8091 &
trap 'kill $! 2>/dev/null; wait' EXIT
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8091/login.aspx && break; sleep 1; done
SITE_URL=http://127.0.0.1:8091/ dotnet test tests
