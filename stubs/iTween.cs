/*
 * A small working replacement for the iTween tween library, not the library: MoveTo (x, y), ScaleTo
 * (scale), RotateTo and RotateBy (z) add a tween to the object that runs in the frame loop, linearly
 * over "time" seconds, and ends exactly at the target; "oncomplete" is then sent to the object with
 * SendMessage. "speed", "easetype" and "looptype" are accepted: every tween is linear and plays once.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    public enum LoopType
    {
        none
    }

    private Vector3 from;
    private Vector3 to;
    private Action<Vector3> apply;
    private float duration;
    private float elapsed;
    private string oncomplete;

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 start = target.transform.position;
        Launch(target, args, start, new Vector3(Number(args, "x", start.x), Number(args, "y", start.y), start.z), v => target.transform.position = v);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, args, target.transform.localScale, (Vector3)args["scale"], v => target.transform.localScale = v);
    }

    /// <summary>The amount is in whole turns, as in iTween.</summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Vector3 start = target.transform.eulerAngles;
        Launch(target, args, start, new Vector3(start.x, start.y, start.z + 360 * Number(args, "z", 0)), v => target.transform.eulerAngles = v);
    }

    /// <summary>The angle is in degrees, as in iTween.</summary>
    public static void RotateTo(GameObject target, Hashtable args)
    {
        Vector3 start = target.transform.eulerAngles;
        Launch(target, args, start, new Vector3(start.x, start.y, Number(args, "z", start.z)), v => target.transform.eulerAngles = v);
    }

    private static float Number(Hashtable args, string key, float fallback)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
    }

    private static void Launch(GameObject target, Hashtable args, Vector3 from, Vector3 to, Action<Vector3> apply)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = from;
        tween.to = to;
        tween.apply = apply;
        tween.duration = Number(args, "time", 1);
        tween.oncomplete = args["oncomplete"] as string;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < duration)
        {
            apply(Vector3.Lerp(from, to, elapsed / duration));
            return;
        }
        apply(to);
        Destroy(this);
        if (oncomplete != null)
        {
            gameObject.SendMessage(oncomplete);
        }
    }
}
