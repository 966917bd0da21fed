// The messages of group 2051 that the server sends.
using Net.Package;

/// <summary>
/// With no declared fields these carry no parsed data, and Execute, not overridden, reports through
/// Debug.Log that the class has no handler.
/// </summary>
public class C2051_GC_CHANNEL : ProtocolBase { }
public class C2051_GC_CHANNEL_FIGHT : ProtocolBase { }
public class C2051_GC_CHANNEL_FIGHT_FINISH : ProtocolBase { }
public class C2051_GC_CHANNEL_FIGHT_RESULT : ProtocolBase { }
public class C2051_GC_CHANNEL_SWEEP : ProtocolBase { }
public class C2051_GC_CHANNEL_SWEEP_DETAIL : ProtocolBase { }
public class C2051_GC_CHANNEL_BUY : ProtocolBase { }
public class C2051_GC_CHANNEL_DATA : ProtocolBase { }
