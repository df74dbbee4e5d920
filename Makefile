# make: the program, its tests and the stand-ins, into build/
# make test: builds, then runs every test inside stubs/with-stand-ins under Xvfb
# make run: builds, then starts the program inside stubs/with-stand-ins
B = build
NUNIT = /usr/lib/cli/nunit.framework-2.6.3/nunit.framework.dll

all: program tests standins

$(B)/System.Windows.Forms.DataVisualization.dll: stubs/charting/*.cs
	mkdir -p $(B)
	mcs -target:library -out:$@ -r:System.Windows.Forms -r:System.Drawing $^

program: $(B)/System.Windows.Forms.DataVisualization.dll
	xbuild /nologo /verbosity:quiet src/SydaLia/SydaLia/SydaLia.csproj

tests: program
	mcs -target:library -out:$(B)/SydaLia.Tests.dll -r:$(NUNIT) -r:$(B)/SydaLia.exe \
	  -r:System.Windows.Forms -r:System.Drawing -r:$(B)/System.Windows.Forms.DataVisualization.dll \
	  src/SydaLia/SydaLia.Tests/*.cs
	cp $(B)/SydaLia.exe.config $(B)/SydaLia.Tests.dll.config # the program's settings, in the tests' domain

standins: $(B)/tpsb100.exe $(B)/libttyshim.so $(B)/libkernel32.so

$(B)/tpsb100.exe: stubs/tpsb100/*.cs
	mkdir -p $(B)
	mcs -out:$@ $^

$(B)/libttyshim.so: stubs/ttyshim/*.c
	mkdir -p $(B)
	gcc -shared -fPIC -o $@ $^ -ldl

$(B)/libkernel32.so: stubs/kernel32/*.c
	mkdir -p $(B)
	gcc -shared -fPIC -o $@ $^

test: all
	cd $(B) && xvfb-run -a -s "-screen 0 1280x1024x24" ../stubs/with-stand-ins nunit-console -nologo SydaLia.Tests.dll

run: program standins
	stubs/with-stand-ins mono $(B)/SydaLia.exe

.PHONY: all program tests standins test run
