timeout -k 9 99 dotnet run > test.log 2>&1 &
pid=$!
until grep -q "Application started" test.log || ! kill -0 $pid 2>/dev/null; do sleep 1; done
kill -TERM $pid
wait $pid && grep -q "Starting the SMEV exchange" test.log
