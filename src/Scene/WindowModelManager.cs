/*
 * Shows 3D models in the interface. AddModel gives each model a child camera rendering into a new
 * RenderTexture that the UITexture displays; StartRenderer and StopRenderer toggle that camera,
 * and RemoveModel unhooks the texture and destroys the model. BarWindowModel loads its prefab a
 * frame after SetReplaceModelPath, so its animator is null until then.
 */
using System.Collections;
using CommonCommand;
using UnityEngine;

namespace Civil.Scene
{
    /// <summary>
    /// Play passes the member's name to Animator.Play, so each member must name a state in the
    /// loaded model's controller.
    /// </summary>
    public enum BarModelState { Idea2, Idea3 }

    /// <summary>Models shown in the interface: each has a child camera that renders it into a UITexture.</summary>
    public class WindowModelManager : MonoBehaviour
    {
        public static WindowModelManager GetInstance() => SingletonMono<WindowModelManager>.Instance;

        public T AddModel<T>(UITexture texture, int width, int height, int antiAliasing) where T : BarWindowModel
        {
            var go = new GameObject(typeof(T).Name);
            go.transform.SetParent(transform);
            var camera = new GameObject("Camera").AddComponent<Camera>();
            camera.transform.SetParent(go.transform);
            camera.targetTexture = new RenderTexture(width, height, 24) { antiAliasing = antiAliasing };
            texture.mainTexture = camera.targetTexture;
            var model = go.AddComponent<T>();
            model.texture = texture;
            return model;
        }

        /// <summary>
        /// Finds the Camera that AddModel parented first under the model, ahead of any prefab that
        /// Load adds later.
        /// </summary>
        public void StartRenderer(BarWindowModel model) => model.GetComponentInChildren<Camera>().enabled = true;
        public void StopRenderer(BarWindowModel model) => model.GetComponentInChildren<Camera>().enabled = false;

        public void RemoveModel(BarWindowModel model)
        {
            model.texture.mainTexture = null;
            Destroy(model.gameObject);
        }
    }

    /// <summary>The tavern's waitress: its animator is there once the model has loaded, a frame after its path is set.</summary>
    public class BarWindowModel : MonoBehaviour
    {
        public UITexture texture;
        public Animator animator;

        public void SetTextureSize(int size) => texture.width = texture.height = size;

        public void SetReplaceModelPath(string path) => StartCoroutine(Load(path));

        IEnumerator Load(string path)
        {
            yield return null;
            // Instantiates the prefab under this model and keeps the first Animator found in it; a
            // Play call before this frame has no animator to use.
            animator = NGUITools.AddChild(gameObject, Resources.Load<GameObject>(path)).GetComponentInChildren<Animator>();
        }

        public void Play(BarModelState state) => animator.Play(state.ToString());
    }
}
