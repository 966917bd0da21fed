// The messages of group 2029 that the server sends.
using Net.Package;

public class C2029_GC_EMAIL_NUM : ProtocolBase { }
public class C2029_GC_EMAIL_LIST : ProtocolBase { }
public class C2029_GC_EMAIL_DELETE : ProtocolBase { }
public class C2029_GC_EMAIL_PUSH : ProtocolBase { }
public class C2029_GC_EMAIL_REFRESH : ProtocolBase { }
