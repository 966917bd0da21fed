// The messages of group 2026 that the server sends.
using Net.Package;

public class C2026_GC_SETTING : ProtocolBase { }
public class C2026_GC_SETTING_OPTION : ProtocolBase { }
public class C2026_GC_CDKEY : ProtocolBase { }
public class C2026_GC_GM_MSG : ProtocolBase { }
