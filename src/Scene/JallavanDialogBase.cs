using System.Collections.Generic;
using UnityEngine;

namespace Civil.Scene
{
    /// <summary>
    /// Registers an object of a view under a key (its own name when none is set) for the dialog's Find:
    /// the component named by 'component', or the GameObject itself when none is named.
    /// </summary>
    public class ViewKey : MonoBehaviour
    {
        public string key, component;
    }

    /// <summary>A window of the game: WindowStack opens it (Initialize, then Show) and Close disposes of it.</summary>
    public class JallavanDialogBase : MonoBehaviour
    {
        readonly Dictionary<string, Object> keys = new Dictionary<string, Object>();

        protected virtual void Initialize()
        {
            foreach (var entry in GetComponentsInChildren<ViewKey>(true))
                keys[entry.key ?? entry.name] = entry.component == null ? entry.gameObject : (Object)entry.GetComponent(entry.component);
        }

        protected virtual void Show() => gameObject.SetActive(true);

        protected virtual void Dispose() => Destroy(gameObject);

        /// <summary>The object the view registers under the key.</summary>
        protected Object Find(string key) => keys.TryGetValue(key, out var found) ? found : null;

        internal void Open()
        {
            Initialize();
            Show();
        }

        public void Close()
        {
            Dispose();
            WindowStack.Instance.Remove(this);
        }
    }
}
