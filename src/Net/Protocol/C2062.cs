// The messages of group 2062 that the server sends.
using Net.Package;

/// <summary>
/// All twenty-four gang war messages are empty subclasses: Read sets nothing, and the default
/// Execute logs the class name followed by "has no handler here".
/// </summary>
public class C2062_GC_APPLY_GANG_WAR : ProtocolBase { }
public class C2062_GC_GET_GANG_WAR_ATTACK_INFO : ProtocolBase { }
public class C2062_GC_JOIN_GANG_WAR_SECEN : ProtocolBase { }
public class C2062_GC_GANG_WAR_START_MOVE : ProtocolBase { }
public class C2062_GC_GANG_WAR_END_MOVE : ProtocolBase { }
public class C2062_GC_GANG_WAR_START_FIGHT : ProtocolBase { }
/// <summary>
/// Fields are read in declaration order: with a public int total and then an array of a row class,
/// a body of 3, 2, row, row sets total to 3 and builds two rows, each filled from its own public
/// Int32s.
/// </summary>
public class C2062_GC_GANG_WAR_GET_PLAYER_RANK : ProtocolBase { }
public class C2062_GC_GANG_WAR_GET_GANG_RANK : ProtocolBase { }
public class C2062_GC_EXIT_GANG_WAR_SECEN : ProtocolBase { }
public class C2062_GC_GANG_WAR_GET_POINT_INFO : ProtocolBase { }
public class C2062_GC_GANG_WAR_GET_POINT_PROGRESS : ProtocolBase { }
public class C2062_GC_GANG_WAR_PUSH_REQUEST_FAIL : ProtocolBase { }
public class C2062_GC_GET_GANG_WAR_STATE : ProtocolBase { }
public class C2062_GC_GANG_WAR_PUSH_STATE : ProtocolBase { }
public class C2062_GC_GANG_WAR_UPDATE_SECEN_INFO : ProtocolBase { }
public class C2062_GC_GANG_WAR_GET_HIS_GANG_RANK : ProtocolBase { }
public class C2062_GC_GANG_WAR_GET_HIS_PLAYER_RANK : ProtocolBase { }
public class C2062_GC_GANG_WAR_LEADER_COMMAND : ProtocolBase { }
public class C2062_GC_GANG_WAR_PUSH_LEADER_CMD : ProtocolBase { }
public class C2062_GC_GANG_WAR_END_TIME : ProtocolBase { }
public class C2062_GC_GANG_WAR_NOTICE_LEADER_MOVE : ProtocolBase { }
public class C2062_GC_GANG_WAR_PUSH_POINT_ALERT : ProtocolBase { }
public class C2062_GC_GANG_WAR_PUSH_RANK : ProtocolBase { }
/// <summary>
/// Any array element type needs a public parameterless constructor, because
/// Activator.CreateInstance builds each element before its fields are read.
/// </summary>
public class C2062_GC_GANG_WAR_PUSH_POINT_CHANGE : ProtocolBase { }
