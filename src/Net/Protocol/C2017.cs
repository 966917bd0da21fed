// The messages of group 2017 that the server sends.
using Net.Package;

public class C2017_GC_RANKLIST_LIST : ProtocolBase { }
