/*
 * Moves the object toward target at speed units per second with the LadderDown flag set. Once it
 * reaches the target, counter becomes 2, which stops the movement and switches the animator to
 * Idle. Trigger callbacks record the last collider entered for a tag check in Update.
 */
using UnityEngine;

public class EnemyLadderDown : MonoBehaviour {


	public Transform target;
	private Animator anim;
	public float speed;
	bool inTrigger;
	Transform object1;
	int counter = 1;


	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

		if (counter == 1) {
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, target.position, step);

			anim.SetBool ("LadderDown", true);
			anim.SetBool ("Death", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", false);
			anim.SetBool ("Crouch", false);
		}

		// MoveTowards lands exactly on the target once the distance is within one step, so this
		// fires on arrival. It then re-sets the Idle flags every frame.
		if (transform.position == target.transform.position) {
			counter = 2;
			anim.SetBool ("LadderDown", false);
			anim.SetBool ("Death", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", true);
			anim.SetBool ("Move", false);
			anim.SetBool ("Crouch", false);
		}

		if (inTrigger && object1 != null) {

			switch (object1.tag) { 
			case ("TruckExit"):
				break;
				
			}
		}
	}
	
	void OnTriggerEnter(Collider other){
		inTrigger = true;
		object1 = other.transform;
	}

	
	void OnTriggerExit(Collider other){
		// object1 keeps the exited collider; only inTrigger marks that contact as over.
		inTrigger = false;
	}

	void Objectz(){
	}


}
