/*
 * Moves the object back and forth along one axis forever by chaining two iTween MoveBy tweens,
 * each naming the other as its completion callback. Start begins the leg of +Distance, whose
 * completion runs the -Distance leg, and so on. Delay applies before every leg, so the object
 * pauses at both ends.
 */
using UnityEngine;

public class FloatingObject : MonoBehaviour {

    public enum Axis { x, y, z};

    public Axis MoveAxis = Axis.y;
    public float Distance = 1;
    public float Time;
    public float Delay;
    public iTween.EaseType EaseType = iTween.EaseType.linear;
	// Use this for initialization
	void Start () {
        OnMovingBackwardComplete();
    }

    public void OnMovingForwardComplete() {
        // The enum member's name ("x", "y" or "z") is used as the iTween hash key, so only that
        // axis moves; with MoveAxis y and Distance 1 this leg moves by -1 on y.
        iTween.MoveBy(this.gameObject, iTween.Hash(Axis.GetName(typeof(Axis), MoveAxis), Distance * -1,
            "time", Time,
            "delay", Delay,
            "easetype", EaseType,
            "oncompletetarget", this.gameObject,
            "oncomplete", "OnMovingBackwardComplete"
            ));
                    
    }

    public void OnMovingBackwardComplete() {
        iTween.MoveBy(this.gameObject, iTween.Hash(Axis.GetName(typeof(Axis), MoveAxis), Distance, 
            "time", Time,
            "delay", Delay,
            "easetype", EaseType,
            "oncompletetarget", this.gameObject,
            "oncomplete", "OnMovingForwardComplete"
            ));
    }

	// Update is called once per frame
	void Update () {
		
	}
}
