using System.Collections.Generic;
using CommonCommand;
using UnityEngine;

namespace Civil.Scene
{
    public enum WindowResId { CardBagPanel, GoldsteinExchangePanel }

    /// <summary>The open windows, last opened on top; its GameObject is the root of the interface.</summary>
    public class WindowStack : MonoBehaviour
    {
        readonly List<(JallavanDialogBase window, JallavanDialogBase hidden)> windows = new List<(JallavanDialogBase, JallavanDialogBase)>();

        public static WindowStack Instance => SingletonMono<WindowStack>.Instance;

        /// <summary>Opens the window from its view UI/id over the opener, which is hidden until it closes when hideOpener is set.</summary>
        public void OpenWindow(WindowResId id, JallavanDialogBase opener, bool hideOpener)
        {
            var go = NGUITools.AddChild(gameObject, Resources.Load<GameObject>("UI/" + id));
            go.name = id.ToString();
            var window = go.GetComponent<JallavanDialogBase>() ?? go.AddComponent<JallavanDialogBase>();
            var hidden = hideOpener && opener != null ? opener : null;
            hidden?.gameObject.SetActive(false);
            windows.Add((window, hidden));
            Debug.Log("window opened: " + id);
            window.Open();
        }

        internal void Remove(JallavanDialogBase window)
        {
            var entry = windows.Find(w => w.window == window);
            windows.Remove(entry);
            Debug.Log("window closed: " + window.name);
            if (entry.hidden != null) entry.hidden.gameObject.SetActive(true);
        }
    }
}
