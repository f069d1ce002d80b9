/*
 * Holds the first level's cover and play area and exposes itself through a static instance.
 * StartLevel shows the cover and hides the container, and a later click swaps them. ShowAnswer
 * sets the static Hold flag, which makes ShaderController ignore further clicks on shaded objects.
 */
using UnityEngine;

public class LevelOne : MonoBehaviour {

    public static LevelOne SharedInc;

    public bool Started;
    public GameObject Cover;
    public GameObject Container;
    public GameObject Heart;
    public GameObject Answer;
    public static bool Hold;

    void Awake() {
        SharedInc = this;
    }

    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetMouseButtonDown(0) && !Started) {
            Started = false;
            Cover.SetActive(false);
            Container.SetActive(true);
        }
	}

    public void StartLevel() {
        Cover.SetActive(true);
        Container.SetActive(false);
        // Clears the answer lock so clicks count again when the level restarts.
        Hold = false;
        Started = false;
    }

    public void ShowAnswer() {
        Hold = true;
        Heart.SetActive(true);
        // Renderer.material gives this renderer its own material instance, so the tint does not
        // change the shared asset.
        Answer.GetComponent<Renderer>().material.color = new Color(233f / 255, 107f / 255, 147f / 255);
    }
}
