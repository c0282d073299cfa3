SITE = src/_ZendalixStage
DLL = $(SITE)/bin/Microsoft.Practices.EnterpriseLibrary.Data.dll

$(DLL): stubs/EnterpriseLibrary.Data/*.cs
	mkdir -p $(SITE)/bin $(SITE)/App_Data
	mcs -target:library -r:System.Data -out:$@ $^

start: $(DLL)
	fastcgi-mono-server4 /applications=/:$(CURDIR)/$(SITE) /socket=tcp:127.0.0.1:9000 > mono.log 2>&1 &
	nginx -p $(CURDIR) -c nginx.conf

test: start
	bash tests/run
