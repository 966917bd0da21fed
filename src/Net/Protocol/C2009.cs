// The messages of group 2009 that the server sends.
using Net.Package;

/// <summary>
/// Each friend message here is an empty subclass: it declares no fields and overrides nothing, so
/// any body the server sends is handled only by ProtocolBase's own members.
/// </summary>
public class C2009_GC_FRIEND : ProtocolBase { }
public class C2009_GC_FRIEND_RECOMMEND : ProtocolBase { }
public class C2009_GC_FRIEND_INFO : ProtocolBase { }
public class C2009_GC_FRIEND_LINE_ON : ProtocolBase { }
public class C2009_GC_FRIEND_LINE_DOWN : ProtocolBase { }
/// <summary>
/// The ADD, REFUSE and several PVP messages appear both plain and with a _PUSH suffix, as separate
/// classes that differ only in name.
/// </summary>
public class C2009_GC_FRIEND_ADD : ProtocolBase { }
public class C2009_GC_FRIEND_ADD_PUSH : ProtocolBase { }
public class C2009_GC_FRIEND_ADD_AGREE : ProtocolBase { }
public class C2009_GC_FRIEND_ADD_REFUSE : ProtocolBase { }
public class C2009_GC_FRIEND_ADD_REFUSE_PUSH : ProtocolBase { }
public class C2009_GC_FRIEND_ADD_LIST : ProtocolBase { }
public class C2009_GC_FRIEND_CLEAR_ADD_LIST : ProtocolBase { }
public class C2009_GC_FRIEND_REMOVE : ProtocolBase { }
public class C2009_GC_FRIEND_REMOVE_PUSH : ProtocolBase { }
public class C2009_GC_FRIEND_PVP : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_PUSH : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_FEEDBACK : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_FEEDBACK_PUSH : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_AGREE : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_AGREE_PUSH : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_START : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_FINISH : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_REFUSE : ProtocolBase { }
public class C2009_GC_FRIEND_PVP_REFUSE_PUSH : ProtocolBase { }
/// <summary>
/// Nothing in these classes ties a message number to a class; Connection gets that mapping from
/// ProtocolFactory.CreateProtocol.
/// </summary>
public class C2009_GC_FRIEND_PVP_ALL_REFUSE : ProtocolBase { }
public class C2009_GC_FRIEND_FIND : ProtocolBase { }
public class C2009_GC_FRIEND_DETAIL : ProtocolBase { }
public class C2009_GC_FRIEND_UPPER_LIMIT : ProtocolBase { }
public class C2009_GC_FRIEND_UPDATE_NAME : ProtocolBase { }
public class C2009_GC_FRIEND_READ_BATTLE_FAIL : ProtocolBase { }
public class C2009_GC_FRIEND_APPLY_AGREE_ALL : ProtocolBase { }
public class C2009_GC_FRIEND_AGREE_ALL : ProtocolBase { }
