// The messages of group 2061 that the server sends.
using Net.Package;

public class C2061_GC_ESCORT_SYSTEM : ProtocolBase { }
public class C2061_GC_ESCORT_DUN : ProtocolBase { }
public class C2061_GC_ESCORT_DUN_RESULT : ProtocolBase { }
