# Builds the program, the unit's stand-in and the tests; runs the tests; starts the program.
PORT ?= /dev/ttyUSB0
SHIM = $(CURDIR)/stubs/Unit/bin/libptyshim.so
PACKAGES = $(shell dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
RUNNER = $(PACKAGES)xunit.runner.console/2.9.3/tools/net472/xunit.console.exe

build:
	dotnet build tests/PellaTro.Tests.csproj
	mkdir -p stubs/Unit/bin
	gcc -shared -fPIC -O2 -o $(SHIM) stubs/Unit/ptyshim.c -ldl

# The tests run with a home of their own: Mono's file dialog there starts without a saved
# folder that may since have gone, which leaves it asking instead of saving.
test: build
	rm -rf tests/bin/home && mkdir -p tests/bin/home
	xvfb-run -a -s "-screen 0 1280x800x24" env HOME=$(CURDIR)/tests/bin/home LD_PRELOAD=$(SHIM) MONO_IOMAP=all \
		mono $(RUNNER) tests/bin/Debug/net48/PellaTro.Tests.dll -parallel none -noshadow

start: build
	mono stubs/Unit/bin/Debug/net48/KnockUnit.exe $(PORT) --parent-pid $$$$ & sleep 2; \
	LD_PRELOAD=$(SHIM) MONO_IOMAP=all mono src/bin/Debug/net48/PellaTro.exe

.PHONY: build test start
