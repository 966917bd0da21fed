// The messages of group 2050 that the server sends.
using Net.Package;

/// <summary>
/// None of these twenty-two classes declares a field, so Read parses none of their body and Execute
/// only logs the class name.
/// </summary>
public class C2050_GC_GET_OPEN_ACTIVITYS : ProtocolBase { }
public class C2050_GC_ACTIVITY_IS_OPEN : ProtocolBase { }
public class C2050_GC_GET_ACTIVITY_INFO : ProtocolBase { }
public class C2050_GC_GET_ACTIVITY_TASKS : ProtocolBase { }
public class C2050_GC_SUBMIT_ACTIVITY_TASK : ProtocolBase { }
public class C2050_GC_GET_BUY_INFO : ProtocolBase { }
public class C2050_GC_ACTIVITY_BUY_GOODS : ProtocolBase { }
public class C2050_GC_CONTINUOUS : ProtocolBase { }
public class C2050_GC_CONTINUOUS_RECEIVE : ProtocolBase { }
public class C2050_GC_PUSH_ACTIVITY_STATE : ProtocolBase { }
public class C2050_GC_CUMULATIVE : ProtocolBase { }
public class C2050_GC_CUMULATIVE_RECEIVE : ProtocolBase { }
/// <summary>
/// This is a separate type from C2025_GC_FRIST_RECHARGE_CHECK in group 2025, even though the rest
/// of the name matches.
/// </summary>
public class C2050_GC_FRIST_RECHARGE_CHECK : ProtocolBase { }
public class C2050_GC_FRIST_RECHARGE_RECEIVE : ProtocolBase { }
public class C2050_GC_GET_RECHARGE_BACK_INFO : ProtocolBase { }
public class C2050_GC_GET_RECHARGE_BACK_REWARD : ProtocolBase { }
/// <summary>
/// An array field, if declared, is read as its length and then each element's public Int32 fields
/// in order, as listAddItemCard is for the draw result.
/// </summary>
public class C2050_GC_LUCKY_DRAW_LIST : ProtocolBase { }
public class C2050_GC_LUCKY_DRAW : ProtocolBase { }
public class C2050_GC_BUY_GROWTH_FUND : ProtocolBase { }
public class C2050_GC_GROWTH_FUND_RECEIVE_REWARD : ProtocolBase { }
public class C2050_GC_GROWTH_FUND_INFO : ProtocolBase { }
public class C2050_GC_GROWTH_FUND_MARK_REWARD : ProtocolBase { }
