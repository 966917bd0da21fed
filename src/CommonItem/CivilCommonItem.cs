using UnityEngine;

namespace Civil.CommonItem
{
    public static class CivilCommonItem
    {
        /// <summary>A common item view (Sprite_Quality, Sprite_Icon, a collider and a scale tween) under the parent at the position.</summary>
        public static GameObject AddCommonItem(GameObject parent, Vector2 position)
        {
            var go = NGUITools.AddChild(parent, Resources.Load<GameObject>("Prefabs/Common/CommonItem"));
            go.transform.localPosition = new Vector3(position.x, position.y);
            return go;
        }
    }
}
