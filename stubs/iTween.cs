// Replacement for the iTween library: ScaleTo moves the object's scale to the target over "time"
// seconds as frames pass (linear easing, the only one the scripts ask for).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    Vector3 from, to;
    float time, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (var i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.from = target.transform.localScale;
        tween.to = (Vector3)args["scale"];
        tween.time = System.Convert.ToSingle(args["time"]);
    }

    public void Update()
    {
        elapsed += Time.deltaTime;
        transform.localScale = Vector3.Lerp(from, to, time > 0 ? elapsed / time : 1);
        if (elapsed >= time) Destroy(this);
    }
}
