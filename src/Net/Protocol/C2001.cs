// The messages of group 2001 that the server sends.
using HotelHero;
using Net.Package;

/// <summary>
/// These classes declare no fields and override nothing, so each has only what ProtocolBase gives
/// it.
/// </summary>
public class C2001_GC_HEART : ProtocolBase { }
public class C2001_GC_PLATFORM_AUTH : ProtocolBase { }
public class C2001_GC_PLAYER : ProtocolBase { }
public class C2001_GC_CREATE : ProtocolBase { }
public class C2001_GC_DELETE : ProtocolBase { }
public class C2001_GC_LOGIN : ProtocolBase { }
public class C2001_GC_GS_DOWN : ProtocolBase { }
public class C2001_GC_BASIS : ProtocolBase { }
public class C2001_GC_SYSTEM_OPEN : ProtocolBase { }
public class C2001_GC_OUTPUT : ProtocolBase { }
public class C2001_GC_ADD_SYSOPEN : ProtocolBase { }
public class C2001_GC_UPDATE_RATION : ProtocolBase { }
public class C2001_GC_PLAYER_UPDATE_ICON : ProtocolBase { }
public class C2001_GC_PLAYER_UPDATE_NAME : ProtocolBase { }
public class C2001_GC_CONSUME : ProtocolBase { }
public class C2001_GC_PLAYER_SYSTEM_ATTR : ProtocolBase { }
public class C2001_GC_BUY_RATIONS : ProtocolBase { }
public class C2001_GC_CONN_REAUTH : ProtocolBase { }
public class C2001_GC_CONN_HEART : ProtocolBase { }
public class C2001_GC_FIGHT_DROPS : ProtocolBase { }
public class C2001_GC_ACTIVITY_NOTICE : ProtocolBase { }
public class C2001_GC_REWARDS : ProtocolBase { }
public class C2001_GC_PLAYER_INFO : ProtocolBase { }
public class C2001_GC_PUSH_SWORD : ProtocolBase { }
public class C2001_GC_CROSS_SERVER_RANKLIST_LIST : ProtocolBase { }
public class C2001_GC_OUTPUT_REWARD : ProtocolBase { }
public class C2001_GC_GET_FUNCTION_STATUS : ProtocolBase { }
public class C2001_GC_RE_LOGIN : ProtocolBase { }
public class C2001_GC_SERVER_CLOSE : ProtocolBase { }
public class C2001_GC_GET_RATION_CD : ProtocolBase { }
public class C2001_GC_UPLOAD_LOGS : ProtocolBase { }
public class C2001_GC_GET_PLAYER_INFO : ProtocolBase { }
public class C2001_GC_PUSH_MEREG_NAME : ProtocolBase { }

/// <summary>
/// Execute runs on the main loop, called from Connection.Update after the message has been read on
/// the receive thread.
/// </summary>
public class C2001_GC_UPDATE_GOLD : ProtocolBase
{
    public int gold;

    /// <summary>
    /// Replaces the player's gold with the value sent rather than adding to it; no Messenger event
    /// is broadcast, so listeners learn nothing from this message.
    /// </summary>
    public override void Execute() => GlobalData.PlayerVo.gold = gold;
}

public class C2001_GC_UPDATE_DIAMOND : ProtocolBase
{
    public int diamond;

    /// <summary>
    /// Replaces the diamond count the same way, also without broadcasting any event.
    /// </summary>
    public override void Execute() => GlobalData.PlayerVo.diamond = diamond;
}
