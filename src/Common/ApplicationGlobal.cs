/*
 * Gives the client one shared alert module and one shared tooltip module, each creating its window
 * from a Resources prefab as a child of the WindowStack object. An alert puts the text and two
 * buttons on its window; clicking either button destroys the window and then runs that button's
 * callback. A tooltip destroys itself two seconds after it appears. SpriteProxy points a sprite at
 * an atlas named by its number.
 */
using Civil.Scene;
using CommonCommand;
using UnityEngine;

namespace HotelHero
{
    public static class ApplicationGlobal
    {
        public static readonly AlertModule alert = new AlertModule();
        public static readonly TooltipModule tooltip = new TooltipModule();
    }

    public class AlertModule
    {
        public AlertWindow Alert { get; } = new AlertWindow();
    }

    public class AlertWindow
    {
        /// <summary>Shows the text with two buttons (view UI/AlertWindow); either closes it, then runs its callback.</summary>
        public void ShowTwoButtonWin(string text, Callback ok, Callback cancel)
        {
            var go = NGUITools.AddChild(WindowStack.Instance.gameObject, Resources.Load<GameObject>("UI/AlertWindow"));
            go.transform.Find("Label_Text").GetComponent<UILabel>().text = text;
            Bind(go, "Button_Ok", ok);
            Bind(go, "Button_Cancel", cancel);
        }

        /// <summary>
        /// Each click closes the window first and then calls the callback, so both buttons need a
        /// non-null callback.
        /// </summary>
        static void Bind(GameObject window, string button, Callback callback) =>
            UIEventListener.Get(window.transform.Find(button).gameObject).onClick = _ =>
            {
                NGUITools.Destroy(window);
                callback();
            };
    }

    public class TooltipModule
    {
        /// <summary>Shows the text (view UI/Tooltip) for two seconds.</summary>
        public void TooltipErrorMessage(string text)
        {
            var go = NGUITools.AddChild(WindowStack.Instance.gameObject, Resources.Load<GameObject>("UI/Tooltip"));
            go.transform.Find("Label_Text").GetComponent<UILabel>().text = text;
            Debug.Log("tooltip: " + text);
            Object.Destroy(go, 2f);
        }
    }

    public static class SpriteProxy
    {
        /// <summary>Points the sprite at the atlas of that type (Resources/Atlas).</summary>
        public static void SetSpriteProxy(UISprite sprite, int atlasType) => sprite.atlas = Resources.Load<UIAtlas>("Atlas/" + atlasType);
    }
}
