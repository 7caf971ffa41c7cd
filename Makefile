# Builds the Windows stand-in (stubs/), the program and its tests; runs the tests or the program.
STUBS = stubs/libuser32.so stubs/libadvapi32.so stubs/libpowrprof.so
EXE = src/bin/Debug/AutoShutDown2012.exe
XVFB = $(if $(DISPLAY),,xvfb-run -a)

.PHONY: build test run
build: $(STUBS)
	xbuild /nologo /verbosity:quiet tests/AutoShutDown2012.Tests.csproj

stubs/lib%.so: stubs/windows.c
	cc -shared -fPIC -o $@ $<

test: build
	LD_LIBRARY_PATH=$(CURDIR)/stubs xvfb-run -a nunit-console -nologo -noresult tests/bin/Debug/AutoShutDown2012.Tests.dll

run: build
	LD_LIBRARY_PATH=$(CURDIR)/stubs $(XVFB) mono $(EXE)
