#!/bin/sh
# 启动：编译后先启动注册服务器替身，再在mono下运行程序，程序结束时停止替身（没有显示器时用 xvfb-run -a ./start.sh）
set -e
cd "$(dirname "$0")"
dotnet build stubs/RegServer -c Release -v q -nologo
dotnet build src -c Release -v q -nologo
APP=src/bin/Release/net48
[ -f $APP/WmsRegServerSet.INI ] || cp stubs/WmsRegServerSet.INI $APP/
mono stubs/RegServer/bin/Release/net48/RegServer.exe &
STUB=$!
trap 'kill $STUB' EXIT
MONO_IOMAP=all mono $APP/GarbeLia.exe
