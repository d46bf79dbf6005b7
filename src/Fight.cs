/*
 * Starts the Animator with crouch off and standtocrouch on; Update does nothing.
 */
using UnityEngine;

public class Fight : MonoBehaviour
{

    Animator anim;


    void Start()
    {
        anim = GetComponent<Animator>();

     
      

        anim.SetBool("crouch", false);
        anim.SetBool("standtocrouch", true);

    }

    void Update()
    {

    }
}
