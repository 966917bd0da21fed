// The messages of group 2020 that the server sends.
using CommonCommand;
using HotelHero;
using HotelHero.Event;
using Net.Package;

public class C2020_GC_PUB_EXCHARGE : ProtocolBase { }
public class C2020_GC_REMINDER : ProtocolBase { }

/// <summary>The free draws: how many are left and the milliseconds until each kind is ready.</summary>
public class C2020_GC_PUB_FREE_DRINK : ProtocolBase
{
    public int goldCount, goldTime, diamondCount, diamondTime;

    public override void Execute()
    {
        GlobalData.PlayerVo.GoldCount = goldCount;
        GlobalData.PlayerVo.GoldTime = goldTime;
        GlobalData.PlayerVo.DiamondCount = diamondCount;
        GlobalData.PlayerVo.DiamondTime = diamondTime;
        Messenger.Broadcast(CardSystemEvent.GC_CARD_FREE_DEAL.ToString());
    }
}

/// <summary>The awards of a draw.</summary>
public class C2020_GC_PUB_DRINK : ProtocolBase
{
    public listAddItemCard[] cardAddList;

    public override void Execute() => Messenger.Broadcast(CardSystemEvent.GC_CARD_DEAL.ToString(), this);
}

/// <summary>
/// One award: its type (1 or 2 a card, else an item) and the card's or item's id; a card the player
/// already had comes with _new 1 and what it was converted into.
/// </summary>
public class listAddItemCard
{
    public int type, cardModelId, _new, convertNum;
}
