// The messages of group 2014 that the server sends.
using Net.Package;

/// <summary>
/// No message in this group has public fields, so Read consumes no Int32 for them and Execute falls
/// back to logging the type name.
/// </summary>
public class C2014_GC_MAINMAP_JOIN : ProtocolBase { }
public class C2014_GC_MAINMAP_LEAVE : ProtocolBase { }
public class C2014_GC_MAINMAP_QUARTS_OPEN : ProtocolBase { }
public class C2014_GC_MAINMAP_QUARTS_UPGRADE : ProtocolBase { }
public class C2014_GC_MAINMAP_QUARTS_COLLECT : ProtocolBase { }
public class C2014_GC_MAINMAP_QUARTS_GARRISON : ProtocolBase { }
public class C2014_GC_MAINMAP_QUARTS_DODGE : ProtocolBase { }
public class C2014_GC_MAINMAP_QUARTS_INFO : ProtocolBase { }
/// <summary>
/// To act on one of these, declare its Int32 fields in the body's order, since ReadFields sorts
/// fields by MetadataToken, which follows declaration order, then override Execute.
/// </summary>
public class C2014_GC_MAINMAP_CORPS_VGTK : ProtocolBase { }
public class C2014_GC_MAINMAP_CORPS_FAILED : ProtocolBase { }
public class C2014_GC_MAINMAP_CORPS_WIN : ProtocolBase { }
public class C2014_GC_MAINMAP_CORPS_CANCEL : ProtocolBase { }
public class C2014_GC_MAINMAP_CORPS_PUSH : ProtocolBase { }
public class C2014_GC_QUART_START_UPGRADE : ProtocolBase { }
public class C2014_GC_QUART_CHECK_UPGRADE : ProtocolBase { }
public class C2014_GC_MAINMAP_CORPS_BATTLEEND : ProtocolBase { }
public class C2014_GC_MAINMAP_QUART_BATTLE : ProtocolBase { }
public class C2014_GC_MAINMAP_QUART_BATTLE_RESULT : ProtocolBase { }
