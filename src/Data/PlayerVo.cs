/*
 * Holds global state: the player's data and the table lookups used across the client. Server
 * messages change PlayerVo; setting Cup raises UpdateCupEvent with the new value, while the other
 * fields change without any event.
 */
using System.Collections.Generic;
using CommonCommand;
using Civil.Data.Card;

namespace HotelHero
{
    public static class GlobalData
    {
        public static PlayerVo PlayerVo = new PlayerVo();
        public static CommonValueMng CommonValue = new CommonValueMng();
        public static ItemDataMng ItemDataMng = new ItemDataMng();
        public static CitySystemVo CitySystemVo = new CitySystemVo();
    }

    /// <summary>The player as the server last reported: currencies, free draws, cards and cups.</summary>
    public class PlayerVo
    {
        public int gold, diamond;
        // Free draws left, and the milliseconds until the next one is ready.
        public int GoldCount, DiamondCount;
        public long GoldTime, DiamondTime;
        readonly List<CardVO> cards = new List<CardVO>();
        readonly List<CardVO> mailCards = new List<CardVO>();
        int cup;

        public event Callback<int> UpdateCupEvent;

        public int Cup
        {
            get => cup;
            set
            {
                cup = value;
                UpdateCupEvent?.Invoke(value);
            }
        }

        /// <summary>
        /// The live list is returned, so callers such as C2007_GC_ADD_CARD add to it directly.
        /// </summary>
        public List<CardVO> GetCardsList() => cards;
        /// <summary>
        /// Find gives the first card with that model id, or null.
        /// </summary>
        public CardVO GetCardVoByModelId(int modelId) => cards.Find(c => c.CardModelId == modelId);
        public CardVO GetMailCardVoByGuid(long guid) => mailCards.Find(c => c.CardGuid == guid);
        public void ClearMailCardVoList() => mailCards.Clear();
    }
}
