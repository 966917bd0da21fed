// The messages of group 2006 that the server sends.
using CommonCommand;
using HotelHero;
using HotelHero.Event;
using Net.Package;

/// <summary>
/// Empty messages: no fields and no overrides of ProtocolBase.
/// </summary>
public class C2006_GC_CONQUEST_STATE : ProtocolBase { }
public class C2006_GC_CONQUEST_MATCH : ProtocolBase { }
public class C2006_GC_CONQUEST_REMOVE_MATCH : ProtocolBase { }
public class C2006_GC_CONQUEST_OPPONENT : ProtocolBase { }
public class C2006_GC_RECEIVE_WOOD_TREASURE : ProtocolBase { }
public class C2006_GC_RECEIVE_C_WIN_TREASURE : ProtocolBase { }
public class C2006_GC_RECEIVE_GOLD_TREASURE : ProtocolBase { }
public class C2006_GC_RECEIVE_COUNTDOWN_TREASURE : ProtocolBase { }
public class C2006_GC_ADD_TREASURE : ProtocolBase { }
public class C2006_GC_CONQUEST_DATA : ProtocolBase { }
public class C2006_GC_PVP_FINISH : ProtocolBase { }
public class C2006_GC_UPDATE_QUARTZ : ProtocolBase { }
public class C2006_GC_WOOD_TREASURE_TIME : ProtocolBase { }
public class C2006_GC_C_WIN_TREASURE_TIME : ProtocolBase { }
public class C2006_GC_GET_PLAYER_SEASON_INFO : ProtocolBase { }
public class C2006_GC_GET_TOTAL_SEASON_INFO : ProtocolBase { }
public class C2006_GC_GET_SEASON_HISTROY_INFO : ProtocolBase { }
public class C2006_GC_RECEIVE_SEASON_REWARDS : ProtocolBase { }
public class C2006_GC_PUSH_SEASON_REWARDS : ProtocolBase { }

/// <summary>The player's cups.</summary>
public class C2006_GC_CONQUEST_INFO : ProtocolBase
{
    public int cup;

    /// <summary>
    /// The Cup setter raises UpdateCupEvent first, and only then is ConquestInfoChange broadcast,
    /// so PlayerVo subscribers see the new value before Messenger listeners do.
    /// </summary>
    public override void Execute()
    {
        GlobalData.PlayerVo.Cup = cup;
        // Only listeners added with the no-argument Callback shape are called.
        Messenger.Broadcast(ConquestEvent.ConquestInfoChange.ToString());
    }
}
