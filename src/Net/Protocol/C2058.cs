// The messages of group 2058 that the server sends.
using Net.Package;

public class C2058_GC_BATTLE_DIGDIAMOND_SYSTEM : ProtocolBase { }
public class C2058_GC_BATTLE_DIGDIAMOND : ProtocolBase { }
public class C2058_GC_BATTLE_DIGDIAMOND_FIGHT_FINSH : ProtocolBase { }
