# Where no X display is set, the window and the tests run under a virtual one.
X = $(if $(DISPLAY),,xvfb-run -a)
PRELOAD = LD_PRELOAD=$(CURDIR)/stubs/ptyshim.so
PORT = /tmp/ttyLOGGER

stubs/ptyshim.so: stubs/ptyshim.c
	gcc -shared -fPIC -o $@ $< -ldl

test: stubs/ptyshim.so
	dotnet build tests/dortator.Tests.csproj
	$(PRELOAD) $(X) dotnet test tests/dortator.Tests.csproj --no-build

run: stubs/ptyshim.so
	dotnet build src/dortator.csproj
	python3 stubs/logger.py $(PORT) stubs/recording.txt & logger=$$!; \
	$(PRELOAD) $(X) mono src/bin/Debug/net48/dortator.exe; kill $$logger

.PHONY: test run
