// The messages of group 2059 that the server sends.
using Net.Package;

public class C2059_GC_PYRAMID_SYSTEM : ProtocolBase { }
public class C2059_GC_PYRAMID_DUN : ProtocolBase { }
public class C2059_GC_PYRAMID_DUN_RESULT : ProtocolBase { }
public class C2059_GC_PYRAMID_CHEST : ProtocolBase { }
