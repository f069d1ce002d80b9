// A small working replacement for the iTween library: each tween is a component, stepped while its object is active.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
    public enum EaseType { linear, easeInOutExpo }

    private Hashtable args;
    private float elapsed, done;

    public static Hashtable Hash(params object[] pairs) {
        Hashtable args = new();
        for (int i = 0; i < pairs.Length; i += 2) args[pairs[i]] = pairs[i + 1];
        return args;
    }

    public static void MoveBy(GameObject target, Hashtable args) => target.AddComponent<iTween>().args = args;
    public static void ValueTo(GameObject target, Hashtable args) => target.AddComponent<iTween>().args = args;
    private float Get(string key) => Convert.ToSingle(args[key]);

    void Update() {
        elapsed += Time.deltaTime;
        float part = Math.Min((elapsed - Get("delay")) / Get("time"), 1);
        if (part < 0) return;
        // Without an easetype the motion is linear, whereas iTween defaults to easeOutExpo.
        if (part < 1 && EaseType.easeInOutExpo.Equals(args["easetype"])) {
            part = part < 0.5f ? MathF.Pow(2, 20 * part - 10) / 2 : 1 - MathF.Pow(2, 10 - 20 * part) / 2;
        }
        string[] axes = { "x", "y", "z" };
        for (int i = 0; i < 3; i++) gameObject.position[i] += Get(axes[i]) * (part - done);
        done = part;
        if (args.Contains("onupdate")) gameObject.SendMessage((string)args["onupdate"], Get("from") + (Get("to") - Get("from")) * part);
        if (part < 1) return;
        Destroy(this);
        ((GameObject)args["oncompletetarget"]).SendMessage((string)args["oncomplete"]);
    }
}
