#!/bin/bash
# Builds the native stand-ins into stubs/bin and puts the Windows CE stand-ins where the code
# looks for them (\Windows\wceload.exe: Mono starts a program of a path with a leading backslash
# from this machine's root).
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -Wall -o bin/libcepaths.so cepaths/cepaths.c -ldl
gcc -shared -fPIC -O2 -Wall -o bin/libCyclops.so cyclops/cyclops.c -lpthread
gcc -shared -fPIC -O2 -Wall -o bin/libcoredll.so coredll/coredll.c
gcc -shared -fPIC -O2 -Wall -o bin/libSocketDLL.so socketdll/socketdll.c
mkdir -p /Windows
ln -sf "$PWD/wceload/wceload.exe" /Windows/wceload.exe
