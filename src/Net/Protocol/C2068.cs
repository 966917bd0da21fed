// The messages of group 2068 that the server sends.
using Net.Package;

/// <summary>
/// These thirteen war god messages carry no fields: Read parses none of the body, and Execute is
/// the base one, which calls Debug.Log with the class name and does nothing else.
/// </summary>
public class C2068_GC_GET_WAR_TOP_INFO : ProtocolBase { }
public class C2068_GC_WAR_GOD_BUY_TOKEN : ProtocolBase { }
public class C2068_GC_WAR_GOD_GET_HELP_BOX : ProtocolBase { }
public class C2068_GC_WAR_GOD_BUY_DUNGEON : ProtocolBase { }
public class C2068_GC_WAR_GOD_FIGHT : ProtocolBase { }
public class C2068_GC_WAR_GOD_SWEEP : ProtocolBase { }
public class C2068_GC_WAR_GOD_SEEK_HELP : ProtocolBase { }
public class C2068_GC_WAR_GOD_GET_DUNGEON_BOX : ProtocolBase { }
public class C2068_GC_WAR_GOD_HELP : ProtocolBase { }
public class C2068_GC_WAR_GOD_PUSH_HELP : ProtocolBase { }
public class C2068_GC_WAR_GOD_PUSH_HELP_RESULT : ProtocolBase { }
public class C2068_GC_WAR_GOD_PUSH_DUNGEON_UNLOCK : ProtocolBase { }
public class C2068_GC_WAR_GOD_PUSH_LOG : ProtocolBase { }
