// The messages of group 2034 that the server sends.
using Net.Package;

public class C2034_GC_GOLDENTOUCH_MAIN : ProtocolBase { }
public class C2034_GC_GOLDENTOUCH_USE : ProtocolBase { }
