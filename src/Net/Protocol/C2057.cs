// The messages of group 2057 that the server sends.
using Net.Package;

public class C2057_GC_CONVERT_JEWEL_SYSTEM : ProtocolBase { }
public class C2057_GC_CONVERT_JEWEL : ProtocolBase { }
public class C2057_GC_CONVERT_JEWEL_ONE : ProtocolBase { }
public class C2057_GC_CONVERT_JEWEL_MORE : ProtocolBase { }
