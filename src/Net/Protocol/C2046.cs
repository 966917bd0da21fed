// The messages of group 2046 that the server sends.
using Net.Package;

public class C2046_GC_STORE_GET_GOODS : ProtocolBase { }
public class C2046_GC_STORE_BUY_GOODS : ProtocolBase { }
public class C2046_GC_STORE_REFRESH_GOODS : ProtocolBase { }
