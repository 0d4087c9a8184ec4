#!/usr/bin/env bash
# Builds, starts the site as start.sh does with a fresh database and maildir,
# runs tests/RoomBooking.Tests, stops what it started and exits with the tests' result.
set -u
cd "$(dirname "$0")"
stop() {
  [ -f .run/pids ] || return 0
  kill $(cat .run/pids) 2> /dev/null
  for pid in $(cat .run/pids); do while kill -0 "$pid" 2> /dev/null; do sleep 0.2; done; done
  rm -f .run/pids
}
dotnet build RoomBooking.sln || exit 1
stop
rm -rf .run
./start.sh || { stop; exit 1; }
dotnet test tests/RoomBooking.Tests --no-build
rc=$?
stop
exit $rc
