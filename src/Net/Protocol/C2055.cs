// The messages of group 2055 that the server sends.
using Net.Package;

public class C2055_GC_CONVERT_BANANA_SYSTEM : ProtocolBase { }
public class C2055_GC_CONVERT_BANANA : ProtocolBase { }
public class C2055_GC_CONVERT_BANANA_ONE : ProtocolBase { }
public class C2055_GC_CONVERT_BANANA_MORE : ProtocolBase { }
