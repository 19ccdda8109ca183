#!/bin/bash
# ./run.sh test          builds everything, starts the SQL Server stand-in on a fresh database file,
#                        runs all tests and stops the stand-in
# ./run.sh server FILE   starts the SQL Server stand-in alone, on the database file FILE
# ./run.sh example       runs the example against the running stand-in
set -e
cd "$(dirname "$0")"
export NTLM_USER_FILE=$PWD/stubs/ntlm_users
case "$1" in
    server)
        dotnet build stubs/SqlServer -nologo -v q
        exec mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe "$2" ;;
    example)
        dotnet build example -nologo -v q
        exec mono example/bin/Debug/net48/CF.Exemplo.exe ;;
    test)
        dotnet build stubs/SqlServer -nologo -v q
        dotnet build example -nologo -v q
        mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe "$(mktemp -d)/ControleFinanceiro.db" & servidor=$!
        trap 'kill $servidor' EXIT
        until (: > /dev/tcp/127.0.0.1/1433) 2>/dev/null; do kill -0 $servidor; sleep 0.2; done
        dotnet test tests -nologo ;;
    *)
        sed -n '2,5p' "$0"; exit 2 ;;
esac
