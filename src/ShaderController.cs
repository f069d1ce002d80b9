/*
 * Pulses a shader's _Size property between FromScale and ToScale with iTween ValueTo, chaining the
 * two directions through completion callbacks. A click on the object becomes either a failure or
 * the answer reveal. OnEnable starts the pulse, and OnValueUpdate writes each value to the
 * material and remembers it. Clicks are ignored while LevelOne.Hold is set or the last value is
 * above 1. After one click, further clicks are ignored until the mouse leaves the object.
 */
using UnityEngine;

public class ShaderController : MonoBehaviour {

    public float FromScale;
    public float ToScale;
    public float Duration;
    public bool IsLoop = true;
    public bool isAnswer;

    private Material _mat;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

    void OnEnable() {
         Renderer rend = GetComponent<Renderer>();
           if (rend != null) {
               // sharedMaterial is shared by every renderer using it, so the _Size writes reach
               // all of them, not only this object.
               _mat = rend.sharedMaterial;
                if (_mat != null) {
                    OnMovingBackwardComplete();
                }
           }
    }
    float lastValue;
    bool isClicked;

    void OnMouseExit() {
        isClicked = false;
    }

    void OnMouseOver() {
        if (Input.GetMouseButtonDown(0) && !isClicked && !LevelOne.Hold)
        {
            // Clicks count only while the pulse is at or below 1; with ToScale 2, clicks made
            // while the value is between 1 and 2 are ignored.
            if (lastValue > 1) return;
            if (isAnswer == false)
            {
                main_core.SharedInc.Failed();
            }
            else {
                LevelOne.SharedInc.ShowAnswer();
            }
            isClicked = true;
        }
    }

    public void OnMovingForwardComplete() {
        // This reverse leg is the only step that continues the chain, so with IsLoop false the
        // pulse stops at ToScale after the first leg.
        if (IsLoop)
        {
            iTween.ValueTo(gameObject, iTween.Hash(
                "from", ToScale,
                "to", FromScale,
                "time", Duration,
                "onupdate", "OnValueUpdate",
                "oncompletetarget", this.gameObject,
                "oncomplete", "OnMovingBackwardComplete"
                ));
        }
    }

    public void OnMovingBackwardComplete() {
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", FromScale,
            "to", ToScale,

            "time", Duration,
            "onupdate", "OnValueUpdate",
            "oncompletetarget", this.gameObject,
            "oncomplete", "OnMovingForwardComplete"
            ));
    }

    public void OnValueUpdate(float value) {
        if (_mat != null) {
            // lastValue feeds the click gate in OnMouseOver.
            lastValue = value;
            _mat.SetFloat("_Size", value);
        }
    }
}
