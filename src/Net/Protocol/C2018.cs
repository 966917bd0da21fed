// The messages of group 2018 that the server sends.
using Net.Package;

public class C2018_GC_GET_GOODS : ProtocolBase { }
public class C2018_GC_GET_MONTH_CARD_INFO : ProtocolBase { }
public class C2018_GC_RECEIVE_MONTH_CARD_REWARD : ProtocolBase { }
