// The messages of group 2015 that the server sends.
using Net.Package;

public class C2015_GC_TECH_JOIN : ProtocolBase { }
public class C2015_GC_TECH_RECORD : ProtocolBase { }
public class C2015_GC_TECH_UPGRADE : ProtocolBase { }
public class C2015_GC_TECH_RESET : ProtocolBase { }
public class C2015_GC_TECH_CORPS_LIST : ProtocolBase { }
public class C2015_GC_TECH_OPEN_CORPS : ProtocolBase { }
