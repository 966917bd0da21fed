// The messages of group 2016 that the server sends.
using Net.Package;

public class C2016_GC_ACHIEVEMENT : ProtocolBase { }
public class C2016_GC_REPLACE_ACHIEVEMENT : ProtocolBase { }
public class C2016_GC_UPDATE_ACHIEVEMENT : ProtocolBase { }
public class C2016_GC_ACHIEVEMENT_NEW : ProtocolBase { }
