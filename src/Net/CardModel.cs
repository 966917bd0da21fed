using CommonCommand;
using Net;

namespace HotelHero
{
    /// <summary>The tavern's requests; each answer's number is one above its request's.</summary>
    public class CardModel
    {
        public static readonly CardModel Instance = new CardModel();

        public void CG_CARD_FREE_DEAL() => SingletonMono<Connection>.Instance.Send(20201001);

        public void CG_CARD_DEAL(byte type, byte isFree) => SingletonMono<Connection>.Instance.Send(20201003, type, isFree);
    }

    public class ChatModel
    {
        public static readonly ChatModel Instance = new ChatModel();

        /// <summary>Tells the server to announce the draw in the chat.</summary>
        public void CG_CHAT_FIRE_NOTICE() => SingletonMono<Connection>.Instance.Send(20106315);
    }
}
