// The messages of group 2047 that the server sends.
using Net.Package;

public class C2047_GC_GET_FARM_INFO : ProtocolBase { }
public class C2047_GC_PLANT_SEED : ProtocolBase { }
public class C2047_GC_RECEIVE_PLANT : ProtocolBase { }
public class C2047_GC_OPEN_LAND : ProtocolBase { }
public class C2047_GC_QUICK_FINISH : ProtocolBase { }
public class C2047_GC_CLEAN_PLANT : ProtocolBase { }
