// The messages of group 2072 that the server sends.
using Net.Package;

public class C2072_GC_SERVER_TASK_GET_LIST : ProtocolBase { }
public class C2072_GC_SERVER_TASK_SUBMIT : ProtocolBase { }
public class C2072_GC_SERVER_TASK_UPDATE : ProtocolBase { }
