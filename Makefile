REFS = -r:bin/Remoteable.dll -r:System.Runtime.Remoting

bin/IPCChannelRemoting.exe: bin/Remoteable.dll src/IPCChannelRemoting/*.cs
	mcs -out:$@ $(REFS) src/IPCChannelRemoting/*.cs

bin/Remoteable.dll: src/Remoteable/*.cs
	mkdir -p bin
	mcs -t:library -out:$@ $^

test: bin/IPCChannelRemoting.exe
	mcs -out:bin/Tests.exe $(REFS) tests/Tests.cs
	mono bin/Tests.exe
