using UnityEngine;
using UnityEngine.UI;

public class animateImages : MonoBehaviour {
    public Sprite[] frames;
    public Image gifImage;
    public float framePerSeconds = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Frame index comes from elapsed game time, so at 10 fps and 2.34 s it rounds to frame 23
        // before wrapping.
        int index = Mathf.RoundToInt(Time.time * framePerSeconds);
        index = index % frames.Length;
        gifImage.sprite = frames[index];
	}
}
