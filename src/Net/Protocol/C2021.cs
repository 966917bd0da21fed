// The messages of group 2021 that the server sends.
using Net.Package;

public class C2021_GC_LEVEL_INFO : ProtocolBase { }
public class C2021_GC_LEVEL_GET_EXP : ProtocolBase { }
