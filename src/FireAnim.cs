using UnityEngine;

public class FireAnim : MonoBehaviour {

    Animator anim;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () {
        // Held, not pressed: Fire and Idle are always opposite and are refreshed every frame.
        if (Input.GetKey(KeyCode.Mouse0))
        {
            anim.SetBool("Fire", true);
            anim.SetBool("Idle", false);

        }
        else
        {
            anim.SetBool("Fire", false);
            anim.SetBool("Idle", true);

        }
	
	}
}
