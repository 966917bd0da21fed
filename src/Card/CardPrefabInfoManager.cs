/*
 * Fills the named child widgets of a card view from a held card: name, frame sprite by quality and
 * type, icon, star count and attack/hp text. Each child is looked up by name on every call.
 */
using CommonCommand;
using UnityEngine;

namespace Civil.Data.Card
{
    /// <summary>Shows a card on the card prefab (Prefabs/Card/CardPrefab).</summary>
    public class CardPrefabInfoManager : MonoBehaviour
    {
        public void UpdateInfo(CardVO card, int showAttribute, int showStar)
        {
            Child<UILabel>("Label_Name").text = card.FixedData.Name;
            Child<UISprite>("Sprite_Quality").spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType(card.CardQuality, card.FixedData.Type);
            Child<UISprite>("Sprite_Icon").spriteName = card.FixedData.Icon;
            Child<UILabel>("Label_Star").text = card.CardStar.ToString();
            // The star and attribute labels show only when their flag is exactly 1; any other
            // value hides them.
            Child<UILabel>("Label_Star").gameObject.SetActive(showStar == 1);
            Child<UILabel>("Label_Attribute").text = card.CardAtrributeVo.Attack + "/" + card.CardAtrributeVo.Hp;
            Child<UILabel>("Label_Attribute").gameObject.SetActive(showAttribute == 1);
        }

        T Child<T>(string name) => transform.Find(name).GetComponent<T>();
    }
}
