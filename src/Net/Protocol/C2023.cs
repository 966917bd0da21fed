// The messages of group 2023 that the server sends.
using Net.Package;

public class C2023_GC_CONTAINER : ProtocolBase { }
public class C2023_GC_UPDATE_ITEM_NUMB : ProtocolBase { }
public class C2023_GC_ADD_ITEM : ProtocolBase { }
public class C2023_GC_REMOVE_ITEM : ProtocolBase { }
public class C2023_GC_SELL : ProtocolBase { }
public class C2023_GC_USE : ProtocolBase { }
