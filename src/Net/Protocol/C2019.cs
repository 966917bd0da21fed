// The messages of group 2019 that the server sends.
using Net.Package;

/// <summary>
/// All eight are bare: Read fills nothing and each Execute is the base logger, so receiving one
/// changes no client state here.
/// </summary>
public class C2019_GC_CHAOS_SYSTEM_INFO : ProtocolBase { }
public class C2019_GC_REQUEST_FIGHT : ProtocolBase { }
public class C2019_GC_FINISH_SECTION : ProtocolBase { }
public class C2019_GC_FINISH_DUN : ProtocolBase { }
public class C2019_GC_RESULT : ProtocolBase { }
public class C2019_GC_SWEEP : ProtocolBase { }
public class C2019_GC_UPDATE_SWEEP : ProtocolBase { }
public class C2019_GC_CHAOS_CHEST : ProtocolBase { }
