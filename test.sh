set -e
dotnet build
cd bin/Debug/net48
mono-service --debug -l:lock SMEVService.exe >log &
sleep 15
kill $!
wait $!
grep Starting log
grep "shutting down" log
