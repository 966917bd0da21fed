// The messages of group 2025 that the server sends.
using Net.Package;

public class C2025_GC_FRIST_RECHARGE_CHECK : ProtocolBase { }
public class C2025_GC_FRIST_RECHARGE_PUSH : ProtocolBase { }
public class C2025_GC_FRIST_RECHARGE_RECEIVE : ProtocolBase { }
