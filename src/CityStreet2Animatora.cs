/*
 * Moves the character between a left and a right cover point with a sliding run and picks the
 * animator pose for each state. Update reads the A and D keys, and OnGUI reads one on-screen
 * button, to set the static dash flags. Each flag stays set until its target is reached or the
 * other dash clears it. Update moves toward that target, snaps Player to the matching cube and, on
 * arrival, sets counter, which picks the button OnGUI draws next. FixedUpdate overrides the pose
 * once the level is clear or the player is dead. New dashes start only while the Reload and Fire
 * prefs are both 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityStreet2Animatora : MonoBehaviour {
    public Transform Lefttarget;
    public float speed;
    public static bool KeyApress;
    public static bool KeyDpress;
    public Transform Righttarget;
    private Animator anim;
    public static int counter;
    public GameObject Player;
    public Transform LeftCube;
    public Transform RightCube;
    public GUISkin myskin;

    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        // Statics survive a scene reload, so they are reset here. counter 1 means the left button
        // is offered first.
        counter = 1;

        KeyApress = false;
        KeyDpress = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Once the level is clear or the player is dead, no dash starts or finishes, so the pose
        // FixedUpdate sets is the one the animator reads.
        if (EnemyControllerCityStreet2.EnemiesStreet2LevelClear || PlayerPrefs.GetInt("PlayerDead") == 1)
            return;
        if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey(KeyCode.A))
        {
            KeyApress = true;
        }
        // The flag stays set across frames, so one key press or button tap carries the dash until
        // the target is reached or the other dash starts.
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

            // Step is frame-rate independent: with speed 5 and a 0.02 s frame the body moves 0.1
            // units, so 3 units take 30 frames.
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Lefttarget.position, step);
            // Player is snapped to the cube each frame of the dash rather than moved along with
            // it.
            Player.transform.position = LeftCube.transform.position;
        }

        // MoveTowards never overshoots, so the position lands on the target exactly. This check
        // runs after the move, so on the arrival frame the crouch pose overwrites the run bools.
        // While the body rests here the block repeats every frame, holding crouch and the
        // rotation.
        if (transform.position == Lefttarget.position)
        {
            // Reaching the left side sets counter to 2, so OnGUI swaps to the right-hand button.
            counter = 2;
            KeyApress = false;

            anim.SetBool("crouch", true);
            anim.SetBool("Run", false);
            anim.SetBool("Celebration", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);
            anim.SetBool("Death", false);

            transform.rotation = Quaternion.Euler(0, 261, 0);
        }



        // If both keys are held in one frame, both moves run, left first and then right, and this
        // flag clears the left one.
        if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey(KeyCode.D))
        {
            KeyDpress = true;
        }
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

            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, Righttarget.position, step);
            Player.transform.position = RightCube.transform.position;
        }
        if (transform.position == Righttarget.position)
        {
            // Reaching the right side sets counter back to 1, restoring the left-hand button.
            counter = 1;

            anim.SetBool("crouch", true);
            anim.SetBool("Run", false);
            anim.SetBool("Celebration", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);
            anim.SetBool("Death", false);

            KeyDpress = false;

            transform.rotation = Quaternion.Euler(0, 108, 0);
        }

    }

    void FixedUpdate()
    {
        if (EnemyControllerCityStreet2.EnemiesStreet2LevelClear)
        {
            anim.SetBool("Celebration", true);
            anim.SetBool("crouch", false);
            anim.SetBool("Run", false);
            anim.SetBool("Slidein", false);
            anim.SetBool("Slide", false);
            anim.SetBool("Slideout", false);
            anim.SetBool("Death", false);

            transform.rotation = Quaternion.Euler(0, 10, 0);
        }

        // Checked after the clear block, so if both hold the death pose wins, though the
        // celebration rotation is kept.
        if (PlayerPrefs.GetInt("PlayerDead")==1)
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
        // Only one button is drawn at a time. Each is 10% of the screen wide and 16% high, placed
        // 30% down, at the far left or 86% across.
        if (counter == 1)
        {

            if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button(new Rect(Screen.width *0.006f, Screen.height*0.3f,Screen.width *0.1f, Screen.height*0.16f), string.Empty, myskin.customStyles[5]))
            {
                KeyApress = true;
            }

        }
        else
        {
            if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button(new Rect(Screen.width * 0.86f, Screen.height *0.3f, Screen.width *0.1f, Screen.height*0.16f), string.Empty, myskin.customStyles[6]))
            {
                KeyDpress = true;
            }

        }
    }
}
