/*
 * Lowers the image's alpha by 0.02 each frame and deactivates the object once alpha reaches 0.05
 * or less; starting from alpha 1 this takes 48 frames, whatever their length.
 */
using UnityEngine;
using UnityEngine.UI;

public class fadeImage : MonoBehaviour {
    private Image img;
    public bool flag;
    void Start()
    {
        flag = true;
    }
	void Update () {

        img = GetComponent<Image>();
        Color old;
        old = img.color;

        old.a = old.a - 0.02f;
        img.color = old;

        if (old.a <= 0.05f && flag == true)
        {
            gameObject.SetActive(false);
            flag = false;
        }
	}
	
}
