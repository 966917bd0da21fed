// The messages of group 2054 that the server sends.
using Net.Package;

public class C2054_GC_RICH_DIAL : ProtocolBase { }
public class C2054_GC_RICH_TURN : ProtocolBase { }
public class C2054_GC_RICH_REPLACE_DIAL : ProtocolBase { }
