// The messages of group 2053 that the server sends.
using Net.Package;

public class C2053_GC_LOSER_DIAL : ProtocolBase { }
public class C2053_GC_LOSER_TURN : ProtocolBase { }
