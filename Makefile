# Builds the stand-ins and both parts, runs every test, starts the settings tool or the example.
# MONO_IOMAP=all maps the Windows paths that the code names for Mono's file I/O; the native
# stand-ins are found on LD_LIBRARY_PATH.
export MONO_IOMAP := all
LIB := $(CURDIR)/stubs/lib
export LD_LIBRARY_PATH := $(LIB)$(if $(LD_LIBRARY_PATH),:$(LD_LIBRARY_PATH))
# Without a display, Xvfb stands in; -noreset keeps it from resetting when WinForms' first probe
# disconnects, which would refuse the connection that follows.
XVFB := $(if $(DISPLAY),,xvfb-run -a -s "-noreset -screen 0 1280x1024x24")
STORE := $(or $(MONO_REGISTRY_PATH),/etc/mono/registry)
Q ?= pi

.PHONY: stubs test run example

stubs: $(LIB)/libcoredll.so $(LIB)/liblsm_WildEngineDLL.so

$(LIB)/libcoredll.so: stubs/coredll/coredll.c
$(LIB)/liblsm_WildEngineDLL.so: stubs/lsm_WildEngineDLL/lsm_WildEngineDLL.c
$(LIB)/lib%.so:
	mkdir -p $(LIB) && gcc -shared -fPIC -O2 -o $@ $<

# Each run lays the registry stand-in into temporary stores of its own.
test: stubs
	dotnet build TopazSettingTool/tests
	dotnet build AutoSuggestEngine/tests
	dotnet build AutoSuggestEngine/example
	store=$$(mktemp -d) && mkdir -p $$store/.mono/registry && cp -r stubs/registry/LocalMachine $$store/ \
	  && cp -r stubs/registry/CurrentUser $$store/.mono/registry/ \
	  && HOME=$$store MONO_REGISTRY_PATH=$$store $(XVFB) dotnet test --no-build TopazSettingTool/tests; \
	  status=$$?; rm -rf $$store; exit $$status
	dotnet test --no-build AutoSuggestEngine/tests

run: stubs
	dotnet build TopazSettingTool
	mkdir -p $(STORE) $(HOME)/.mono/registry
	cp -rn stubs/registry/LocalMachine $(STORE)/
	cp -rn stubs/registry/CurrentUser $(HOME)/.mono/registry/
	XENVIRONMENT=$(CURDIR)/stubs/display/Xresources $(XVFB) mono TopazSettingTool/bin/Debug/net48/TopazSettingTool.exe

example: stubs
	dotnet build AutoSuggestEngine/example
	POCKETOUTLOOK_CONTACTS=$(CURDIR)/AutoSuggestEngine/example/contacts.txt \
	  mono AutoSuggestEngine/example/bin/Debug/net48/Example.exe "$(Q)"
