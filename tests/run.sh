#!/usr/bin/env bash
# Installs what is missing (Mono, PostgreSQL), starts PostgreSQL with the project's role, builds
# and runs the tests. Run from the project root: bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
need=""
command -v mono >/dev/null && command -v xsd >/dev/null && command -v csharp >/dev/null || need="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil libmono-system-data-datasetextensions4.0-cil mono-csharp-shell"
command -v pg_ctlcluster >/dev/null || need="$need postgresql"
if [ -n "$need" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq $need >/dev/null
fi
cluster=$(pg_lsclusters -h | head -n 1 | awk '{print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
su postgres -c "psql -qtc \"SELECT 1 FROM pg_roles WHERE rolname = 'zenrilia'\"" | grep -q 1 \
  || su postgres -c "psql -qc \"CREATE ROLE zenrilia LOGIN CREATEDB PASSWORD 'zenrilia'\""
export MONO_IOMAP=all
dotnet test tests/ZenriLia.Tests.csproj "$@"
