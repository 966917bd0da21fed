// The messages of group 3036 that the server sends.
using HotelHero;
using Net.Package;

/// <summary>
/// The bare messages of this group read no body and only log on Execute; C3036_GC_GET_CITY below is
/// the one in this file with a handler.
/// </summary>
public class C3036_GC_EXPLORE : ProtocolBase { }
public class C3036_GC_CITY_DUNGEON : ProtocolBase { }
public class C3036_GC_CITY_DUNGEON_RESULT : ProtocolBase { }
public class C3036_GC_CITY_SWEEP : ProtocolBase { }
public class C3036_GC_UPDATE_CITY_DUN_STAR : ProtocolBase { }
public class C3036_GC_UPDATE_CITY_INFO : ProtocolBase { }
public class C3036_GC_EXPLORE_CITY : ProtocolBase { }
public class C3036_GC_MANY_EXPLORE_CITY : ProtocolBase { }
public class C3036_GC_GET_HOLD_STRATEGOS : ProtocolBase { }
public class C3036_GC_ATTACK_CITY : ProtocolBase { }
public class C3036_GC_SET_HOLD_STRATEGOS : ProtocolBase { }
public class C3036_GC_GET_CITY_SHOW : ProtocolBase { }
public class C3036_GC_CITY_PRAISE : ProtocolBase { }
public class C3036_GC_SET_CITY_NOTICE : ProtocolBase { }
public class C3036_GC_PUSH_CITY_STATE : ProtocolBase { }
public class C3036_GC_PUSH_CITY_ATTACK : ProtocolBase { }
public class C3036_GC_PUSH_PRAISE : ProtocolBase { }
public class C3036_GC_RECEIVE_CITY_CHEST : ProtocolBase { }
public class C3036_GC_SET_CITY_ICON : ProtocolBase { }
public class C3036_GC_CITY_REVENUE : ProtocolBase { }
public class C3036_GC_CITY_ADD_DIAMOND : ProtocolBase { }
public class C3036_GC_UPDATE_REVENUE_TIME : ProtocolBase { }
public class C3036_GC_PUSH_CITY_ICON : ProtocolBase { }
public class C3036_GC_GET_EXPLORE_INFO : ProtocolBase { }
public class C3036_GC_GET_REVENUES : ProtocolBase { }
public class C3036_GC_PUSH_ADD_REVENUE : ProtocolBase { }
public class C3036_GC_GIVE_UP_CITY : ProtocolBase { }
public class C3036_GC_GET_EMBATTLE_INFO : ProtocolBase { }
public class C3036_GC_EMBATTLE : ProtocolBase { }
public class C3036_GC_FIGHT_CONSUME_BUY : ProtocolBase { }

/// <summary>The city the player is in.</summary>
public class C3036_GC_GET_CITY : ProtocolBase
{
    /// <summary>
    /// This is the only public field, so Read sets it from the body's first Int32; a field declared
    /// before it would take that value instead, because ReadFields goes in declaration order.
    /// </summary>
    public int cityId;

    /// <summary>
    /// Stores the id in GlobalData.CitySystemVo.CurrentCity without broadcasting any event, unlike
    /// C2020_GC_PUB_FREE_DRINK; for a body holding 7, CurrentCity becomes 7.
    /// </summary>
    public override void Execute() => GlobalData.CitySystemVo.CurrentCity = cityId;
}
