/*
 * Switches between a third-person and a first-person player object and forwards dash input to the
 * static KeyApress and KeyDpress flags of CityStreet2Animatora. Any dash, from A, D or the side
 * buttons, forces third person; the O key or the on-screen view toggle selects first person, and K
 * returns to third person. A toggle press in OnGUI only sets FPSSwitch_bool, which the next Update
 * applies. Level clear or player death forces third person.
 */
using UnityEngine;

public class CityStreet2AnimController : MonoBehaviour {
    public GameObject ThirdPPlayer;
    public GameObject FPSPlayer;

    /// <summary>
    /// True while the first-person toggle is on; as long as it stays true, Update reactivates the
    /// FPS object every frame until a dash, K or the toggle clears it.
    /// </summary>
    private bool FPSSwitch_bool;
    private int counter_bool = 1;

    public GUISkin myskin;

    void Start()
    {

    }
    void Update()
    {
        if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
        {
            // Runs before the view checks below, so a dash started while first person is on clears
            // FPSSwitch_bool in time, and the third-person object stays active this frame.
            if (Input.GetKey(KeyCode.A))
            {
                CityStreet2Animatora.KeyApress = true;
                ThirdPPlayer.SetActive(true);
                FPSPlayer.SetActive(false);
                counter_bool = 0;
                FPSSwitch_bool = false;
            }
            if (Input.GetKey(KeyCode.D))
            {
                CityStreet2Animatora.KeyDpress = true;
                ThirdPPlayer.SetActive(true);
                FPSPlayer.SetActive(false);
                counter_bool = 0;
                FPSSwitch_bool = false;
            }
        }
        if (EnemyControllerCityStreet2.EnemiesStreet2LevelClear == false)
        {
            // && binds tighter than ||, so this reads (counter is 1 and O is held) or
            // FPSSwitch_bool; the toggle alone switches views whatever counter is.
            if (CityStreet2Animatora.counter == 1 && Input.GetKey(KeyCode.O) || FPSSwitch_bool == true)
            {
                FPSPlayer.SetActive(true);
                ThirdPPlayer.SetActive(false);
                counter_bool = 0;
            }
            if (CityStreet2Animatora.counter == 2 && Input.GetKey(KeyCode.O) || FPSSwitch_bool == true)
            {
                FPSPlayer.SetActive(true);
                ThirdPPlayer.SetActive(false);
                counter_bool = 0;
            }
            if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey(KeyCode.K))
            {
                ThirdPPlayer.SetActive(true);
                FPSPlayer.SetActive(false);
                counter_bool = 0;
                FPSSwitch_bool = false;
            }
        }
        // These checks come last, so they override any first-person switch made earlier in the
        // same frame.
        if (EnemyControllerCityStreet2.EnemiesStreet2LevelClear)
        {
            ThirdPPlayer.SetActive(true);
            FPSPlayer.SetActive(false);
        }
        if (PlayerPrefs.GetInt("PlayerDead") == 1)
        {
            ThirdPPlayer.SetActive(true);
            FPSPlayer.SetActive(false);
        }
    }
    void OnGUI()
    {
        {
            // A counter of 1 shows the left-dash button, and any other value shows the right-dash
            // one; both buttons also drop back to third person.
            if (CityStreet2Animatora.counter == 1)
            {
                if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button(new Rect(Screen.width * 0.006f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), (string.Empty), myskin.customStyles[5]))
                {
                    CityStreet2Animatora.KeyApress = true;
                    ThirdPPlayer.SetActive(true);
                    FPSPlayer.SetActive(false);
                    counter_bool = 0;
                    FPSSwitch_bool = false;
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button(new Rect(Screen.width * 0.86f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), (string.Empty), myskin.customStyles[6]))
                {
                    CityStreet2Animatora.KeyDpress = true;
                    ThirdPPlayer.SetActive(true);
                    FPSPlayer.SetActive(false);
                    counter_bool = 0;
                    FPSSwitch_bool = false;
                }
            }
            if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
            {
                if (FPSSwitch_bool == false)
                {
                    // The button sits at 72% across and 86% down and measures 8.5% by 12% of the
                    // screen, for example 108.8 by 86.4 pixels at 1280x720. Style 1 shows while
                    // first person is off and style 2 while it is on, and the button is not drawn
                    // while reloading or firing.
                    if (GUI.Button(new Rect(Screen.width * 0.72f, Screen.height * 0.86f, Screen.width * 0.085f, Screen.height * 0.12f), (string.Empty), myskin.customStyles[1])) //FPS PovButton
                    {
                        FPSSwitch_bool = true;
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button(new Rect(Screen.width * 0.72f, Screen.height * 0.86f, Screen.width * 0.085f, Screen.height * 0.12f), (string.Empty), myskin.customStyles[2]))
                    {
                        FPSSwitch_bool = false;
                        ThirdPPlayer.SetActive(true);
                        FPSPlayer.SetActive(false);
                        counter_bool = 0;
                    }
                }
            }
        }
    }
}
