/*
 * Steps through intro pages on mouse clicks, showing one page at a time, and hands control to
 * level one after the last page. Reset chooses the page that is shown. isStarted gates clicks and
 * is cleared once the level starts, so later clicks do nothing until it is set again.
 */
using UnityEngine;

public class IntroObj : MonoBehaviour {

    public GameObject[] Pages;
    public int Page;
    public bool isStarted = true;
    public bool isMouseDown;

    public void Reset(int page = 0) {
        Page = page;
        foreach (GameObject go in Pages) go.SetActive(false);
        // Page must be a valid index into Pages, or this line throws.
        Pages[Page].SetActive(true);
    
    }
    // Use this for initialization
    void Start () {
		
	}

    // Update is called once per frame
    void Update () {
        if (gameObject.activeSelf && isStarted && Input.GetMouseButtonDown(0) && !isMouseDown) {
            int targetPage = Page + 1;
            if (targetPage < Pages.Length) {
              Pages[Page].SetActive(false);
              Pages[targetPage].SetActive(true);
              Page = targetPage;
            }
            else {
                main_core.SharedInc.StartLevelOne();
                isStarted = false;
            }

            // Latches the press so one click advances only one page; the release check below
            // clears it.
            isMouseDown = true;
        }
        if (Input.GetMouseButtonUp(0)) {
            isMouseDown = false;
        }
	}
}
