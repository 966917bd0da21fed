// The messages of group 2030 that the server sends.
using Net.Package;

public class C2030_GC_CITY_SHOP : ProtocolBase { }
public class C2030_GC_CITY_SHOP_BUY_ITEM : ProtocolBase { }
public class C2030_GC_CITY_SHOP_REFRESH : ProtocolBase { }
