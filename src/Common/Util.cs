using UnityEngine;

namespace CommonCommand
{
    public class Util
    {
        public static readonly Util Instance = new Util();

        /// <summary>Milliseconds as hours, minutes and seconds: 3723000 gives "01:02:03"; below zero counts as zero.</summary>
        public string GetTime(int milliseconds)
        {
            var seconds = System.Math.Max(0, milliseconds) / 1000;
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }

        /// <summary>The frame sprite of an item of that type and quality.</summary>
        public string GetArmFrameSpriteNameByQualityType(byte quality, int type) => string.Format("frame_{0}_{1}", type, quality);
    }

    /// <summary>The one behaviour of a kind, made on a GameObject of its own when first asked for.</summary>
    public static class SingletonMono<T> where T : MonoBehaviour
    {
        static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null) instance = new GameObject(typeof(T).Name).AddComponent<T>();
                return instance;
            }
        }
    }

    public class GameBehaviourUtils : MonoBehaviour
    {
        float lastClick = float.MinValue;

        /// <summary>True for a click, false for a second one within the interval (in seconds) of the last.</summary>
        public bool CheckBtnIsClick(float interval)
        {
            if (Time.time - lastClick < interval) return false;
            lastClick = Time.time;
            return true;
        }
    }

    public class ScriptManager : MonoBehaviour
    {
        /// <summary>The behaviour of that type on the object, added if it has none.</summary>
        public T WrapperScriptBehaviour<T>(GameObject go) where T : MonoBehaviour => NGUITools.AddMissingComponent<T>(go);
    }

    public static class ResourceLoader
    {
        /// <summary>A copy of the resource at the path, as a child of the parent.</summary>
        public static GameObject Instantiate(string path, GameObject parent) => NGUITools.AddChild(parent, Resources.Load<GameObject>(path));
    }
}
