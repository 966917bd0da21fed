// The messages of group 2060 that the server sends.
using Net.Package;

public class C2060_GC_COLOSSEUM_SYSTEM : ProtocolBase { }
public class C2060_GC_COLOSSEUM_DUN : ProtocolBase { }
public class C2060_GC_COLOSSEUM_DUN_RESULT : ProtocolBase { }
