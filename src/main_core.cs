/*
 * Drives the screen flow from title to intro pages to level one, and back to the intro on failure,
 * through a static instance that IntroObj and ShaderController call. A click while the title is
 * active resets and shows the intro and slides the title up. When that tween ends, the title is
 * hidden and the intro is reset again. StartLevelOne and Failed swap which of the intro and level
 * objects is active.
 */
using UnityEngine;

public class main_core : MonoBehaviour {

    public static main_core SharedInc;

    public GameObject TitleObj;
    public IntroObj IntroObj;
    public LevelOne LevelOneObj;
    public float IntroTime;
    private float _introCount;

    void Awake() {
        SharedInc = this;
    }

    void Start () {
		
	}

    // Update is called once per frame
    void Update () {
		if (Input.GetMouseButtonDown (0)) {
            // If any scene reference is unassigned, clicks do nothing here.
            if (TitleObj == null || IntroObj == null || LevelOneObj == null) return;
            if (TitleObj.activeSelf) {
                IntroObj.Reset();
                IntroObj.gameObject.SetActive(true);
                // The completion callback is sent to this object, not to the title, so
                // OnTitleLeaveComplete must stay on this component.
                iTween.MoveBy(TitleObj, iTween.Hash(
                "y", 10,
                "time", 1,
                "easetype", iTween.EaseType.easeInOutExpo,
                "oncompletetarget", this.gameObject,
                "oncomplete", "OnTitleLeaveComplete"
            ));
            }
        }
	}

    public void OnTitleLeaveComplete() {
        TitleObj.SetActive(false);
        IntroObj.Reset();
        IntroObj.isStarted = true;
    }

    public void Failed() {
        LevelOneObj.gameObject.SetActive(false);
        // Reopens the intro at page index 2, so Pages needs at least three entries.
        IntroObj.Reset(2);
        IntroObj.isStarted = true;
        IntroObj.gameObject.SetActive(true);
        _introCount = 0;
    }

    public void Success(int level) {

    }

    public void StartLevelOne() {
        IntroObj.gameObject.SetActive(false);
        // StartLevel resets the cover, the container and the Hold flag before the level is shown.
        LevelOneObj.StartLevel();
        LevelOneObj.gameObject.SetActive(true);
    }

}
