// The messages of group 2041 that the server sends.
using Net.Package;

public class C2041_GC_BM_PUSH : ProtocolBase { }
public class C2041_GC_BM_SWAP : ProtocolBase { }
