// The messages of group 2008 that the server sends.
using Net.Package;

/// <summary>
/// Every message in this group is an empty class with no fields and no overrides of ProtocolBase,
/// so none of them changes client state through members of its own.
/// </summary>
public class C2008_GC_STRATEGOS : ProtocolBase { }
public class C2008_GC_COMPOUND : ProtocolBase { }
public class C2008_GC_ADD_STRATEGOS : ProtocolBase { }
public class C2008_GC_UPDATE_STRATEGOS : ProtocolBase { }
public class C2008_GC_ADD_STAR : ProtocolBase { }
public class C2008_GC_SKILL_UPGRADE : ProtocolBase { }
public class C2008_GC_STRATEGOS_MAIN : ProtocolBase { }
public class C2008_GC_STRATEGOS_UPGRADE_LEVEL_ITEM : ProtocolBase { }
public class C2008_GC_STRATEGOS_EQUIP : ProtocolBase { }
public class C2008_GC_EMBATTLE_UPDATE : ProtocolBase { }
public class C2008_GC_STRATEGOS_EQUIP_UNINSTALL : ProtocolBase { }
public class C2008_GC_EQUIP_ADVANCED : ProtocolBase { }
