using System.Collections;
using CommonCommand;
using HotelHero;
using HotelHero.Event;
using UnityEngine;

namespace Civil.Data.Card
{
    /// <summary>One award of a tavern draw, on a copy of the panel's award item template.</summary>
    public class CardBagItem : MonoBehaviour
    {
        const float FlyTime = .3f;
        public int convertNum;
        UISprite quality, icon;
        UILabel label, convert;
        listAddItemCard award;

        public void Initialize()
        {
            quality = transform.Find("Sprite_Quality").GetComponent<UISprite>();
            icon = transform.Find("Sprite_Icon").GetComponent<UISprite>();
            label = transform.Find("Label_Name").GetComponent<UILabel>();
            convert = transform.Find("Label_Convert").GetComponent<UILabel>();
        }

        /// <summary>Shows the award (a card of type 1 or 2, else an item) and gives back its type.</summary>
        public int UpdataInfo(object data)
        {
            award = (listAddItemCard)data;
            if (IsCard)
            {
                var card = (CardData)DATA.GetItemInFileById("card", award.cardModelId);
                quality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)card.QualityLevel, card.Type);
                icon.spriteName = card.Icon;
                label.text = card.Name;
            }
            else
            {
                var item = GlobalData.ItemDataMng.GetItemData(award.cardModelId);
                quality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)item.quality, item.type);
                icon.spriteName = item.icon.ToString();
                label.text = item.name;
            }
            convert.gameObject.SetActive(false);
            return award.type;
        }

        bool IsCard => award.type == 1 || award.type == 2;

        /// <summary>
        /// After the delay the award flies in from the point to its place. In a ten-draw a card then asks
        /// for its big view (AWAD_CARD_TIPS), and the last award brings the buttons back (BUTTON_ENABLE).
        /// </summary>
        public void PlayInfo(Vector3 from, float delay, bool converted, bool isTen) => StartCoroutine(FlyIn(from, delay, converted, isTen));

        IEnumerator FlyIn(Vector3 from, float delay, bool converted, bool isTen)
        {
            transform.localPosition = from;
            transform.localScale = Vector3.zero;
            yield return new WaitForSeconds(delay);
            for (var t = 0f; t < FlyTime; t += Time.deltaTime)
            {
                transform.localPosition = Vector3.Lerp(from, Vector3.zero, t / FlyTime);
                transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, t / FlyTime);
                yield return null;
            }
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
            if (converted && convertNum > 0)
            {
                convert.text = "x" + convertNum;
                convert.gameObject.SetActive(true);
            }
            if (!isTen) yield break;
            if (IsCard) Messenger.Broadcast(CardSystemEvent.AWAD_CARD_TIPS.ToString(), award.cardModelId, converted, convertNum);
            var slot = transform.parent;
            if (slot.GetSiblingIndex() == slot.parent.childCount - 1) Messenger.Broadcast(CardSystemEvent.BUTTON_ENABLE.ToString());
        }

        /// <summary>Stops the award and takes it out of sight until it plays again.</summary>
        public void Reset()
        {
            StopAllCoroutines();
            transform.localScale = Vector3.zero;
        }
    }
}
