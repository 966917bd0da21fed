// The messages of group 2064 that the server sends.
using Net.Package;

public class C2064_GC_LAW_SYSTEM : ProtocolBase { }
public class C2064_GC_LAW_EQUIP : ProtocolBase { }
public class C2064_GC_LAW_COMPOSE : ProtocolBase { }
public class C2064_GC_LAW_RESOLVE : ProtocolBase { }
public class C2064_GC_LAW_CLEAR_EQUIP : ProtocolBase { }
