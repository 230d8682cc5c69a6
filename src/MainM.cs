/*
 * Drives the main menu by turning UI panels on and off in response to button callbacks and the
 * Escape key. The menu, settings, exit, loading and main panels act as a simple screen state: each
 * handler hides one panel and shows another, and the Escape check reads their active flags. The
 * isOnce flag stops the Escape branch from repeating its AdsManager calls, and the No button
 * re-arms it. Play shows the loading panel, then uses two timed Invoke calls to run showad and
 * later reveal the main panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class MainM : MonoBehaviour {
    /// <summary>
    /// Static, so it is shared by every instance; Start resets it to 0 each time this menu starts.
    /// </summary>
    public static int loadscenenum;
    public bool isSound;
    public Button soundbtn;
    public Sprite soundoff, soundon;
    public AudioSource bgmusic;
    public GameObject mainpanel, exitpanel, settingpanel, menupanel, levelpanel;
    public GameObject loadingpanel;
    public bool isOnce;
    /// <summary>
    /// Sets the starting state: sound on and the Escape ad calls armed. Screen sleep is disabled so
    /// the device stays awake.
    /// </summary>
    void Start() {
        isSound = true;
        isOnce = true;
        loadscenenum = 0;
        AdsManager.Instance.showSmallBanner();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void Update() {
        // GetKey is true on every frame the key is held, so this body can run many times. It only
        // acts when the main, settings and level panels are all hidden.
        if (Input.GetKey(KeyCode.Escape) && (!mainpanel.activeInHierarchy) && (!settingpanel.activeInHierarchy) && (!levelpanel.activeInHierarchy)) {
            menupanel.gameObject.SetActive(false);
            exitpanel.gameObject.SetActive(true);
            // Without this guard, the ad calls would fire on every frame that Escape is held. The
            // flag stays false until noclick sets it back.
            if (isOnce) {
                AdsManager.Instance.showSmallBanner();
                AdsManager.Instance.showUnityAdmob();
                isOnce = false;
            }
        }
    }
    public void soundbtnclick() {
        Debug.Log("sound btn click");
        // The two ifs below are exclusive, because isSound does not change between them. The
        // button sprite and the music object always end up matching the flag.
        isSound = !isSound;
        if (isSound) {
            soundbtn.transform.GetComponent<Image>().sprite = soundon;
            bgmusic.gameObject.SetActive(true);
        }
        if (!isSound) {
            soundbtn.transform.GetComponent<Image>().sprite = soundoff;
            bgmusic.gameObject.SetActive(false);
        }
    }
    public void ratebtnclick() {
        Debug.Log("rate btn click");
    }
    public void sharebtnclick() {
        SocialNetworks.ShareURL("Death Race Game 2018", "https://play.google.com/store/apps/details?id=com.example.deathrace");
        Debug.Log("share btn click");
    }
    public void escapebtnclick() {
        Debug.Log("escape click");
        mainpanel.gameObject.SetActive(false);
        exitpanel.gameObject.SetActive(true);
    }
    public void yesclick() {
        Debug.Log("yes click");
        Application.Quit();
    }
    public void noclick() {
        exitpanel.gameObject.SetActive(false);
        menupanel.gameObject.SetActive(true);
        // Re-arms the one-time ad calls for the next time Escape opens the exit panel.
        isOnce = true;
    }
    public void settingbtnclick() {
        Debug.Log("setting btn click native ad");
        menupanel.gameObject.SetActive(false);
        settingpanel.gameObject.SetActive(true);
        AdsManager.Instance.ShowInterstitail();
        AdsManager.Instance.showBanner_Large();
    }
    public void okclick() {
        settingpanel.gameObject.SetActive(false);
        menupanel.gameObject.SetActive(true);
    }
    public void play() {
        menupanel.SetActive(false);
        loadingpanel.SetActive(true);
        // Invoke finds these methods by their string names, so renaming showad or store_fnc
        // silently stops them from running. The ad call comes at 0.5 s and the panel swap at 6.5
        // s, so loading stays visible for six seconds after the ad call.
        Invoke("showad", 0.5f);
        Invoke("store_fnc", 6.5f);
    }
    public void showad() {
        AdsManager.Instance.ShowInterstitail();
    }
    public void store_fnc() {
        mainpanel.SetActive(true);
        loadingpanel.SetActive(false);
    }
    /// <summary>
    /// Undoes the panel swap that store_fnc made, returning from the main panel to the menu.
    /// </summary>
    public void backtomenu() {
        menupanel.SetActive(true);
        mainpanel.SetActive(false);
    }
    public void facebookbtnclick() {
        // OpenURL hands the link to the system, which opens it outside the game.
        Application.OpenURL("https://www.facebook.com/");
    }
    public void twiterbtnclick() {
        Application.OpenURL("https://twitter.com");
    }
    public void horsehunting() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.horsehunter");
    }
    public void moregames() {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Developer&hl=en");
    }
    public void cartoon() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cartooncarracing");
    }
    public void carparking() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carparking");
    }
    public void track() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carstunts");
    }
    public void comandomission() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.commandomission");
    }
    public void rateus() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.deathrace");
    }
}
