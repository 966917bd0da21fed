// The messages of group 2037 that the server sends.
using Net.Package;

public class C2037_GC_BM_GET_EVENT : ProtocolBase { }
public class C2037_GC_BM_GET_REWARD : ProtocolBase { }
public class C2037_GC_BM_GET_ALL_REWARD : ProtocolBase { }
public class C2037_GC_BM_PUSH_NEW_EVENT : ProtocolBase { }
