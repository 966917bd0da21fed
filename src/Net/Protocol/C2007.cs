// The messages of group 2007 that the server sends.
using Civil.Data.Card;
using CommonCommand;
using HotelHero;
using HotelHero.Event;
using Net.Package;

/// <summary>
/// No fields or overrides; these have only ProtocolBase's behaviour.
/// </summary>
public class C2007_GC_CARD_INFO : ProtocolBase { }
public class C2007_GC_CARD_STAR_LEVEL : ProtocolBase { }
public class C2007_GC_CARD_ITEM_COMPOSE : ProtocolBase { }
public class C2007_GC_CARD_BEGINNER : ProtocolBase { }
public class C2007_GC_CARD_EQUIP : ProtocolBase { }
public class C2007_GC_CARD_CONVERT : ProtocolBase { }
public class C2007_GC_CARD_REMOVE_RED_DOT : ProtocolBase { }
public class C2007_GC_CARD_SWORD : ProtocolBase { }
public class C2007_GC_GET_STRATEGOS_ADD : ProtocolBase { }
public class C2007_GC_CARD_FAST_EQUIP : ProtocolBase { }

/// <summary>A card the player now holds.</summary>
public class C2007_GC_ADD_CARD : ProtocolBase
{
    public int guid, cardModelId;

    public override void Execute()
    {
        // A model id not in the card table gives null data, and reading data.Star then throws
        // before any card is added.
        var data = (CardData)DATA.GetItemInFileById("card", cardModelId);
        // A new card starts at quality 1, with star, attack and hp copied from its table row;
        // ChangeCard is broadcast only after the list holds the card.
        GlobalData.PlayerVo.GetCardsList().Add(new CardVO
        {
            CardGuid = guid, CardModelId = cardModelId, CardQuality = 1, CardStar = (short)data.Star, FixedData = data,
            CardAtrributeVo = new CardAtrributeVo { Attack = data.Attack, Hp = data.Hp },
        });
        Messenger.Broadcast(CardSystemEvent.ChangeCard.ToString());
    }
}
