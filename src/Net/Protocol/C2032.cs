// The messages of group 2032 that the server sends.
using Net.Package;

/// <summary>
/// With no public fields, ReadFields loops zero times for these, and the inherited Execute writes
/// only a Debug.Log line naming the class, so no event is broadcast.
/// </summary>
public class C2032_GC_BATTLE_ACTIVITY_INFO : ProtocolBase { }
public class C2032_GC_BATTLE_ACTIVITY_RANKLIST : ProtocolBase { }
public class C2032_GC_REQUEST_START_BATTLE : ProtocolBase { }
public class C2032_GC_MASTER_BATTLE_RESULT : ProtocolBase { }
public class C2032_GC_TOWER_UPGRADE : ProtocolBase { }
public class C2032_GC_CHANGE_STRATEGOS : ProtocolBase { }
public class C2032_GC_ADD_MONERY_REWARD : ProtocolBase { }
public class C2032_GC_WAVE_END : ProtocolBase { }
public class C2032_GC_WAVE_BEGIN : ProtocolBase { }
public class C2032_GC_GZ_RESULT : ProtocolBase { }
