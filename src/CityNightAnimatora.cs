/*
 * Drives a character that dashes between a left and a right cover point. The A or D key, or an
 * on-screen button, sets a static dash flag; Update then slides the character toward that target
 * while keeping Player on the matching cube, and on arrival it sets a crouch pose, turns the
 * character and flips counter. counter picks which single button OnGUI draws, so the button always
 * offers the side the character is not at. FixedUpdate sets a celebration or death pose, and
 * Update skips dash handling in those states.
 */
using UnityEngine;

public class CityNightAnimatora : MonoBehaviour
{
    public Transform Lefttarget;
    public float speed;
    /// <summary>
    /// Public static so the dash can be started from outside this component; each dash block clears
    /// the other flag.
    /// </summary>
    public static bool KeyApress;
	public static bool KeyDpress;
	public Transform Righttarget;
    private Animator anim;
    /// <summary>
    /// Set to 1 at start and on reaching the right point, and to 2 on reaching the left point;
    /// OnGUI reads it to choose the left or right button.
    /// </summary>
    public static int counter;
    public GameObject Player;
    public Transform LeftCube, RightCube;
    public GUISkin myskin;
    void Start ()
    {
        anim = GetComponent<Animator>();
        counter = 1;
        KeyApress = false;
		KeyDpress = false;
    }
	void Update ()
    {
		// Once the level is clear or the player is dead, no dash starts or finishes, so the pose
		// FixedUpdate sets is the one the animator reads.
		if (EnemyControllerCityNight.LevelClear || PlayerPrefs.GetInt("PlayerDead") == 1)
			return;
		// Key input counts only while both the Reload and Fire preferences are 0.
		if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey(KeyCode.A))
        {
            KeyApress = true;
        }
        // If both keys are held, the D block below runs after this one and clears KeyApress, so
        // the right dash wins from the next frame.
        if (KeyApress)
        {
            KeyDpress = false;
            anim.SetBool("Celebration", false);
            anim.SetBool("crouch", false);
            anim.SetBool("Run", true);
            anim.SetBool("Slidein", true);
            anim.SetBool("Slide", true);
            anim.SetBool("Slideout", true);
            anim.SetBool("Death", false);

            var step = speed * Time.deltaTime; // calculate distance to move
            transform.position = Vector3.MoveTowards(transform.position, Lefttarget.position, step);
            Player.transform.position = LeftCube.transform.position;
        }
        // MoveTowards lands exactly on the target, so this equality holds on arrival. It also
        // holds on every later frame while the character stays there, which reasserts the crouch
        // pose, and clears an A press made at this point in the same frame.
        if (transform.position == Lefttarget.position)
        {
            counter = 2;
            KeyApress = false;
            anim.SetBool("crouch", true);
            anim.SetBool("Run", false);
            anim.SetBool("Celebration", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);
            anim.SetBool("Death", false);
            transform.rotation = Quaternion.Euler(0, 250, 0);
        }

		if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey(KeyCode.D))
        {
			KeyDpress = true;
        }
        //KeyDpress
        if (KeyDpress)
        {
            KeyApress = false;
            anim.SetBool("crouch", false);
            anim.SetBool("Run", true);
            anim.SetBool("Slidein", true);
            anim.SetBool("Slide", true);
            anim.SetBool("Slideout", true);
            anim.SetBool("Celebration", false);
            anim.SetBool("Death", false);


            var step = speed * Time.deltaTime; // calculate distance to move
            transform.position = Vector3.MoveTowards(transform.position, Righttarget.position, step);
            Player.transform.position = RightCube.transform.position;
        }

        if (transform.position == Righttarget.position)
        {
            counter = 1;
            anim.SetBool("crouch", true);
            anim.SetBool("Run", false);
            anim.SetBool("Celebration", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);
            anim.SetBool("Death", false);
			KeyDpress = false;
            transform.rotation = Quaternion.Euler(0, 90, 0);
        }
    }
	private void FixedUpdate()
	{
        if (EnemyControllerCityNight.LevelClear)
		{
			anim.SetBool("Celebration", true);
			anim.SetBool("crouch", false);
			anim.SetBool("Run", false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);
			anim.SetBool("Death", false);

			transform.rotation = Quaternion.Euler(0, 355, 0);
		}
        // Checked after the level-clear block, so if both hold, the death flags win, though the
        // 355-degree rotation set above stays.
        if (PlayerPrefs.GetInt("PlayerDead") == 1)
        {
            anim.SetBool("Death", true);
            anim.SetBool("Celebration", false);
            anim.SetBool("crouch", false);
            anim.SetBool("Run", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);
        }
    }
    void OnGUI()
    {
        if (counter == 1)
        {
            // Rect values are fractions of the screen: at 1920x1080 this button sits at x 11.5, y
            // 324 and is 192 by 172.8 pixels. Its label is empty, so its look comes from
            // customStyles[5].
            if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button(new Rect(Screen.width * 0.006f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), (string.Empty), myskin.customStyles[5]))
            {
                KeyApress = true;
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button(new Rect(Screen.width * 0.86f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), (string.Empty), myskin.customStyles[6]))
            {
                KeyDpress = true;
            }
        }
    }
}
