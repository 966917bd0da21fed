// The messages of group 2052 that the server sends.
using Net.Package;

public class C2052_GC_EMBATTLE_UPDATE : ProtocolBase { }
