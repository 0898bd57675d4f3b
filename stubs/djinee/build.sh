#!/bin/sh
# Builds the plain stand-in for the native engine library (not the engine) into build/.
set -e
cd "$(dirname "$0")"
mkdir -p build
dll=$(python3 gen_exports.py ../../001_BradaToSDK/src/Djinee.Imports.cs runtime.c build/exports.c)
gcc -shared -fPIC -O0 -fvisibility=hidden -I. -o "build/lib$dll.so" runtime.c build/exports.c -lpthread
nm -D --defined-only "build/lib$dll.so" | awk '{print $3}' | sort >build/exported.txt
grep -oE 'extern [^ ]+ [A-Za-z0-9_]+\(' ../../001_BradaToSDK/src/Djinee.Imports.cs | sed -E 's/.* //; s/\($//' | sort | comm -23 - build/exported.txt >build/missing.txt
if [ -s build/missing.txt ]; then echo "not exported:"; cat build/missing.txt; exit 1; fi
echo "built build/lib$dll.so"
