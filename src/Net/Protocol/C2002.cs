// The messages of group 2002 that the server sends.
using Net.Package;

public class C2002_GC_MOVE : ProtocolBase { }
public class C2002_GC_STOP : ProtocolBase { }
public class C2002_GC_DELETE_VISUAL : ProtocolBase { }
public class C2002_GC_ADD_TROOP : ProtocolBase { }
public class C2002_GC_ADD_SCENE_SKILL : ProtocolBase { }
public class C2002_GC_PATH_MOVE : ProtocolBase { }
public class C2002_GC_SERVER_STOP : ProtocolBase { }
