// The messages of group 2066 that the server sends.
using Net.Package;

public class C2066_GC_GET_RECHARGE_GIFTS : ProtocolBase { }
public class C2066_GC_BUY_RECHARGE_GIFT : ProtocolBase { }
public class C2066_GC_ADD_RECHARGE_GIFT : ProtocolBase { }
