// The messages of group 2063 that the server sends.
using Net.Package;

public class C2063_GC_VIP_SHOP_INFO : ProtocolBase { }
public class C2063_GC_VIP_SHOP_BUY : ProtocolBase { }
public class C2063_GC_VIP_SHOP_RESIDENT : ProtocolBase { }
public class C2063_GC_VIP_SHOP_REFRESH : ProtocolBase { }
public class C2063_GC_VIP_SHOP_CAN_BUY : ProtocolBase { }
