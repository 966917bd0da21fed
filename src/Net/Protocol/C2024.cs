// The messages of group 2024 that the server sends.
using Net.Package;

public class C2024_GC_VIP_UPGRADE_PUSH : ProtocolBase { }
public class C2024_GC_VIP_GOODS_LIST : ProtocolBase { }
public class C2024_GC_VIP_RECEIVE_GOODS : ProtocolBase { }
