// The messages of group 2010 that the server sends.
using Net.Package;

/// <summary>
/// No public fields, so Read takes nothing from the body, and the inherited Execute only logs this
/// class name as having no handler.
/// </summary>
public class C2010_GC_CHAT_SEND : ProtocolBase { }
public class C2010_GC_CHAT_PUSH : ProtocolBase { }
public class C2010_GC_CHAT_CRYPTOLALIA : ProtocolBase { }
public class C2010_GC_CHAT_SYSTEM_PUSH : ProtocolBase { }
public class C2010_GC_SEND_FAST_CHAT : ProtocolBase { }
public class C2010_GC_RESPONSE_FAST_CHAT : ProtocolBase { }
public class C2010_GC_CHAT_FIRE_NOTICE : ProtocolBase { }
