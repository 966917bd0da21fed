// The messages of group 2056 that the server sends.
using Net.Package;

public class C2056_GC_CONVERT_FARMLAND_SYSTEM : ProtocolBase { }
public class C2056_GC_CONVERT_FARMLAND : ProtocolBase { }
public class C2056_GC_CONVERT_FARMLAND_ONE : ProtocolBase { }
public class C2056_GC_CONVERT_FARMLAND_MORE : ProtocolBase { }
