// Stand-in for the NGUI interface kit (global namespace, as NGUI is): widgets that hold what they
// would draw, buttons, tweens advanced each frame, click listeners, and the NGUITools helpers.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100, height = 100;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UIAtlas : MonoBehaviour { }

public class UISprite : UIWidget
{
    public string spriteName = "";
    public UIAtlas atlas;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1, delay;
    readonly List<Action> onFinished = new List<Action>();
    bool started;
    float startTime;

    public void ResetToBeginning()
    {
        started = false;
        Sample(0);
    }

    public void PlayForward() => enabled = true;

    public void SetOnFinished(Action callback)
    {
        onFinished.Clear();
        onFinished.Add(callback);
    }

    protected abstract void Sample(float factor);

    void Update()
    {
        if (!started)
        {
            started = true;
            startTime = Time.time + delay;
        }
        if (Time.time < startTime) return;
        var factor = duration > 0 ? Math.Min(1f, (Time.time - startTime) / duration) : 1f;
        Sample(factor);
        if (factor < 1) return;
        enabled = false;
        foreach (var callback in onFinished.ToArray()) callback();
    }

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        var tween = NGUITools.AddMissingComponent<T>(go);
        tween.started = false;
        tween.duration = duration;
        tween.onFinished.Clear();
        tween.enabled = true;
        return tween;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;

    protected override void Sample(float factor) => transform.localScale = Vector3.Lerp(from, to, factor);

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        var tween = Begin<TweenScale>(go, duration);
        tween.from = go.transform.localScale;
        tween.to = scale;
        return tween;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float factor) => transform.localEulerAngles = Vector3.Lerp(from, to, factor);
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go) => NGUITools.AddMissingComponent<UIEventListener>(go);
}

public static class UICamera
{
    /// <summary>A click on the object: it reaches onClick only if the object is active and not a disabled button.</summary>
    public static bool Click(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        var button = go.GetComponent<UIButton>();
        if (button != null && !button.isEnabled) return false;
        go.GetComponent<UIEventListener>()?.onClick?.Invoke(go);
        return true;
    }
}

public static class NGUITools
{
    public static T AddMissingComponent<T>(GameObject go) where T : Component => go.GetComponent<T>() ?? go.AddComponent<T>();

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = UnityEngine.Object.Instantiate(prefab);
        go.transform.SetParent(parent.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public static void Destroy(UnityEngine.Object obj) => UnityEngine.Object.Destroy(obj);
}
