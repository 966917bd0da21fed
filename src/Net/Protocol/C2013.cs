// The messages of group 2013 that the server sends.
using Net.Package;

/// <summary>
/// Like the rest of this group, it has no fields to read; to act on one, declare public int fields
/// in the body's order and override Execute.
/// </summary>
public class C2013_GC_GET_MISSIONS : ProtocolBase { }
public class C2013_GC_SUBMIT_MISSION : ProtocolBase { }
public class C2013_GC_MISSION_UPDATE : ProtocolBase { }
public class C2013_GC_ADD_MISSION : ProtocolBase { }
public class C2013_GC_MISSION_TALK : ProtocolBase { }
public class C2013_GC_MISSION_PLAYER_NAME : ProtocolBase { }
public class C2013_GC_FRISH_BATTLE : ProtocolBase { }
