/*
 * Card types and card data: a table row from Data/card, and the held card built from it, which
 * copies attack and hp into its own attribute object.
 */
namespace Civil.Const
{
    public enum CardDataType { Hero = 1, Soldier = 2 }
}

namespace Civil.Data.Card
{
    using Civil.Const;

    /// <summary>A row of the card table (Data/card).</summary>
    public class CardData
    {
        public int id, Type, Star, QualityLevel, BackGroundImage, Attack, Hp;
        public string Name, Icon;
    }

    public class CardAtrributeVo
    {
        public int Attack, Hp;
    }

    /// <summary>A card the player holds.</summary>
    public class CardVO
    {
        public long CardGuid;
        public int CardModelId, ConvertNum;
        public byte CardQuality;
        public short CardStar;
        public CardData FixedData;
        public CardAtrributeVo CardAtrributeVo;

        /// <summary>
        /// Type values other than 1 or 2 cast to unnamed enum values.
        /// </summary>
        public CardDataType GetCardType() => (CardDataType)FixedData.Type;
    }
}
