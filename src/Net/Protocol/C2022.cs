// The messages of group 2022 that the server sends.
using Net.Package;

public class C2022_GC_NEWGUID_SAVE : ProtocolBase { }
public class C2022_GC_NEWGUID_REQUEST : ProtocolBase { }
