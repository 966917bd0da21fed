// The messages of group 2067 that the server sends.
using Net.Package;

public class C2067_GC_GET_FUBEN_INFO : ProtocolBase { }
