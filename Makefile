all:
	mcs -r:System.ServiceModel -out:AUTH_Synchronize.exe src/*.cs
	mcs -r:System.ServiceModel -out:stubs/pap.exe stubs/*.cs src/AdministrativeFunctionsClient.cs

test: all
	mono AUTH_Synchronize.exe | grep -qx '\*\{100\}'
	mono stubs/pap.exe a b > pap.log & sleep 5; mono AUTH_Synchronize.exe; kill $$!
	[ "$$(cat pap.log)" = "a b" ]
	@echo 2 passed, 0 failed
