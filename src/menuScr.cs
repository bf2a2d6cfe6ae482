/*
 * Drives the main menu. It shows a banner ad unless ads are unlocked and cycles the hero models on
 * display every three seconds. Each frame it copies the audio and graphics sliders into static
 * volumes, the music source's volume and a quality level. Button handlers switch between the
 * settings, audio, graphics, info, quit and reward panels, and most of them spawn a click sound.
 * The remaining handlers quit the app or open store pages.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class menuScr : MonoBehaviour {
    public GameObject hulk;
    public GameObject super;
    public GameObject spider;
    public GameObject modeCanvas;
    public GameObject settingPanel;
    public GameObject quitPanel;
    public GameObject characters;
    public GameObject audioPanel;
    public GameObject graphicPanel;
    public GameObject InfoPanel;
    public GameObject clickSound;
    public Slider graphicSlider;
    public Slider musicSlider;
    public Slider soundSlider;
    /// <summary>
    /// These are static, so the values stay readable from other code after this menu object is
    /// gone.
    /// </summary>
    public static float musicVal;
    public static float soundVal;
    public GameObject sound;
    private Animation quitAnim;

    public GameObject dailyRewardPanel;
    public GameObject dailyRewardCanvas;
	// Use this for initialization
	void Start () {

        // GetInt returns 0 for a key that was never set, so the banner shows until ADSUNLOCK is
        // set to something else.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_LEFT, 0,"defaultBanner");
        }
	    
        quitAnim = quitPanel.GetComponent<Animation>();

        // Starts the hero rotation: OnHulk, OnSuper and OnSpider each schedule the next after
        // three seconds, looping Hulk, Super, Spider without end.
        Invoke("OnHulk", 0.01f);

	}
	
    void Update()
    {
        // Update stops while this object is inactive, for example after PlayButtonWork, so the
        // sliders are copied only while the menu shows.
        musicVal = musicSlider.value;
        soundVal = soundSlider.value;
        // Music plays at a quarter of the music slider, so a full slider at 1.0 gives volume 0.25.
        sound.GetComponent<AudioSource>().volume = musicSlider.value / 4;
        // Slider bands choose quality levels 0, 3 and 5; the top band takes the slider's end, 1.0.
        if(graphicSlider.value >= 0 && graphicSlider.value < 0.3f)
        QualitySettings.SetQualityLevel(0);

        if(graphicSlider.value >= 0.3f && graphicSlider.value < 0.65f)
        QualitySettings.SetQualityLevel(3);

        if(graphicSlider.value >= 0.65f && graphicSlider.value <= 1.0f)
        QualitySettings.SetQualityLevel(5);
    }

    void OnHulk()
    {
        hulk.SetActive(true);
        // All three heroes use this same local position, so each one takes the place of the last.
        hulk.transform.localPosition = new Vector3(-49.23489f, 5.010398f, -1051.211f);
        spider.SetActive(false);
        Invoke("OnSuper", 3);
    }
    void OnSuper()
    {
        hulk.SetActive(false);
        super.SetActive(true);
        super.transform.localPosition = new Vector3(-49.23489f, 5.010398f, -1051.211f);
        Invoke("OnSpider", 3);
    }
    void OnSpider()
    {
        super.SetActive(false);
        spider.SetActive(true);
        spider.transform.localPosition = new Vector3(-49.23489f, 5.010398f, -1051.211f);
        Invoke("OnHulk", 3);
    }
    public void PlayButtonWork()
    {
        modeCanvas.SetActive(true);
        gameObject.SetActive(false);
        Instantiate(clickSound);
    }
    public void SettingOn()
    {
        // The settings panel opens and closes through named animation clips rather than SetActive.
        // The hero models are hidden while it is open.
        settingPanel.GetComponent<Animation>().Play("settingPanelOpen");
        characters.SetActive(false);
        Instantiate(clickSound);
    }
    public void SettingOff()
    {
        settingPanel.GetComponent<Animation>().Play("settingPanelClose");
        characters.SetActive(true);
        Instantiate(clickSound);
    }
    public void graphic()
    {
        audioPanel.SetActive(false);
        InfoPanel.SetActive(false);
        graphicPanel.SetActive(true);
        Instantiate(clickSound);
    }
    public void audio()
    {
        audioPanel.SetActive(true);
        InfoPanel.SetActive(false);
        graphicPanel.SetActive(false);
        Instantiate(clickSound);
    }

    public void info()
    {
        audioPanel.SetActive(false);
        InfoPanel.SetActive(true);
        graphicPanel.SetActive(false);
        Instantiate(clickSound);
    }

    public void quitWork()
    {
        characters.SetActive(false);
        // The quit panel slides in and out through the "pauseStory" and "resumeStory" clips.
        // quitNo reverses it and brings the heroes back.
        quitAnim.Play("pauseStory");
        print("quit");
        Instantiate(clickSound);
    }
    public void quitNo()
    {
        characters.SetActive(true);
        quitAnim.Play("resumeStory");
        Instantiate(clickSound);
    }
    public void quitYes()
    {
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }

    public void openRewardPanel()
    {
        // Unlike most other handlers, this one spawns no click sound.
        dailyRewardPanel.SetActive(true);
        dailyRewardCanvas.SetActive(true);
    }

    public void rateUs()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.superhero.crime.fighter.free.apps");
    }

    public void moreGames()
    {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
    }

}
