#!/bin/sh
# 启动：编译后在mono下运行程序（没有显示器时用 xvfb-run -a ./start.sh）
set -e
cd "$(dirname "$0")"
dotnet build src -c Release -v q -nologo
APP=src/bin/Release/net48
[ -f $APP/WmsRegServerSet.INI ] || cp stubs/WmsRegServerSet.INI $APP/
MONO_IOMAP=all mono $APP/GarbeLia.exe
