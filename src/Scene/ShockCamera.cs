/*
 * Jitters this object's local position each frame by random offsets within plus or minus x and y
 * for param.last seconds, then restores it; a new shake replaces a running one.
 */
using System.Collections;
using UnityEngine;

namespace Civil.Scene
{
    /// <summary>How far (x, y) and how long (last, in seconds) a shake goes; mode 1 shakes along x, 2 along y, 3 both.</summary>
    public class ShockCameraParam
    {
        public float x, y, last;
        public int mode;
    }

    public class ShockCamera : MonoBehaviour
    {
        IEnumerator shaking;
        Vector3 rest;

        public void OnShockScreen(ShockCameraParam param)
        {
            // Rest is recorded only when no shake is running; an interrupting shake keeps the old
            // rest, not the displaced position.
            if (shaking != null) StopCoroutine(shaking);
            else rest = transform.localPosition;
            StartCoroutine(shaking = Shake(param));
        }

        IEnumerator Shake(ShockCameraParam param)
        {
            for (var end = Time.time + param.last; Time.time < end; )
            {
                // Mode is a bit set: 3 sets both bits, 2 leaves x at 0, and 0 shakes nothing.
                var x = (param.mode & 1) != 0 ? Random.Range(-param.x, param.x) : 0;
                var y = (param.mode & 2) != 0 ? Random.Range(-param.y, param.y) : 0;
                transform.localPosition = rest + new Vector3(x, y);
                yield return null;
            }
            transform.localPosition = rest;
            shaking = null;
        }
    }
}
