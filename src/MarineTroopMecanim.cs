/*
 * Drives a ranged enemy: once the player is within zombieActivationDistance, it walks toward
 * destPoint and then switches between crouching and shooting at the player. Update picks a branch
 * each frame from the Animator's Death flag and two distances. Attack turns toward the player and
 * queues a muzzle flash, a delayed bullet and a raycast-gated hit sound. Flags cleared by Invoke
 * callbacks gate each delayed action.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class MarineTroopMecanim : MonoBehaviour
{
	public GameObject bullet;
	public GameObject bulletPosition;
	public int bulletSpeed;
	public float bulletLifeTime;
	public float attackDist = 5f;
	public int zombieActivationDistance = 30;
	public Transform player;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public Transform model;
	private Transform _me;
	public Transform zombieForDist;
	public Transform playerForDist;
	public float localSpeed = 4f;
	private float tempspeed;
	private bool isZombieHit;
	private bool isZombieRun;
    public static bool isEnemyHitDown;
	public Transform destPoint;
	public GameObject flame;
	public Transform flamePos;
	public Transform raypos;
	private bool takeCover = true;
	private  float damage = 0.5f;
    public static bool isZombieHitPlayer=false;
    private bool bulletPending;
	void Start()
	{
		anim = GetComponent<Animator>();
		isZombieHitPlayer = false;
		bulletPending = false;
		player = GameObject.FindWithTag("Player").transform;
		playerForDist = GameObject.FindWithTag("Player").transform;
		tempspeed = localSpeed;
		if (!_me)
			_me = transform;
	}
	private void Spark()
	{
        GameObject flameClone = (GameObject)Instantiate(flame, flamePos.transform.position, flamePos.transform.rotation);
		Destroy(flameClone, .09f);
	}
	void Update()
	{
		if (anim.GetBool("Death"))
		{
			anim.SetBool("Attack", false);
			anim.SetBool("Idle", false);
			anim.SetBool("Move", false);
			anim.SetBool("Crouch", false);
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
		else
		{
			// With the default of 30, the enemy stays frozen until playerForDist and zombieForDist
			// are within 30 units of each other.
			if (Vector3.Distance(playerForDist.position, zombieForDist.position) <= zombieActivationDistance)
			{
				// isEnemyHitDown is static and shared by all instances; while it is true and the
				// target is beyond attackDist, neither branch runs and the enemy holds still.
				if (Vector3.Distance(_me.position, destPoint.position) > attackDist && isEnemyHitDown == false)
				{
					if (anim.GetBool("Death"))
						return;
					anim.SetBool("Attack", false);
					localSpeed = tempspeed;
					rigidbody.constraints = RigidbodyConstraints.None;
					isZombieHitPlayer = false;
					// The Slerp factor Time.deltaTime * 9 is about 0.15 per frame at 60 fps; pitch
					// and roll are then zeroed so the body stays upright.
					_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(destPoint.position - _me.position), Time.deltaTime * 9);
					_me.eulerAngles = new Vector3(.0f, _me.eulerAngles.y, .0f);
					// With localSpeed 4 and a 0.02 s frame, this moves the enemy 0.08 units
					// forward.
					var direcMove3 = _me.TransformDirection(Vector3.forward * localSpeed);
					rigidbody.MovePosition(rigidbody.position + direcMove3 * Time.deltaTime);
					anim.SetBool("Move", true);
					if (isZombieRun == false)
					{
						isZombieRun = true;
						Invoke("DelayIt", 10f);
					}
				}
				else if (Vector3.Distance(_me.position, destPoint.position) <= attackDist)
				{
					// Each crouching frame schedules takeCover to turn false 4 s later, and each
					// shooting frame schedules it back to true, so the stance changes only through
					// these delayed calls.
					if (takeCover)
					{
						takeCoverAnimation();
						localSpeed = 0f;
						rigidbody.constraints = RigidbodyConstraints.FreezeAll;
						Invoke("takeCoverFalse", 4f);
					}
					else
					{
						localSpeed = 0f;
						Attack();
						Invoke("takeCoverTrue", 4f);
					}
				}
			}
			else
			{
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			}
		}
	}
    private Animator anim;
	private void takeCoverAnimation()
	{
		anim.SetBool("Crouch", true);
		anim.SetBool("Attack", false);
	}
	private void takeCoverTrue()
	{
		takeCover = true;
	}
	private void takeCoverFalse()
	{
		takeCover = false;
	}
	private void Attack()
	{
        // localSpeed is 0 here, so only the turn toward the player takes effect.
        _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
		_me.eulerAngles = new Vector3(.0f, _me.eulerAngles.y, .0f);
		var direcMove3 = _me.TransformDirection(Vector3.forward * localSpeed);
		rigidbody.MovePosition(rigidbody.position + direcMove3 * Time.deltaTime);
        model.GetComponent<CapsuleCollider>().direction = 1;
        model.GetComponent<CapsuleCollider>().center = new Vector3(0, 1, 0.14f);
		isZombieRun = false;
		anim.SetBool("Attack", true);
		anim.SetBool("Crouch", false);
		if (anim.GetBool("Attack"))
		{
			Invoke("Spark", 0.09f);
			// bulletPending marks one pending shot; delay fires it 0.8 s later and clears the mark.
			bulletPending = true;
			Invoke("delay", 0.8f);
			Vector3 fwd = player.transform.position - raypos.position;
			RaycastHit hit;
			int i = Random.Range(0, 5);
            // Only a first hit tagged Player or MainCamera counts; isZombieHit blocks further
            // sounds until ZombieHitPlayer clears it 0.5 s later.
            if (Physics.Raycast(raypos.position, fwd, out hit))
            {
                if (hit.collider.tag == "Player" || hit.collider.tag == "MainCamera")
                {
                    if (isZombieHit == false)
                    {
                        isZombieHit = true;
                        Invoke("ZombieHitPlayer", .5f);
                    }
                }
            }
		}
	}
	public void delay()
	{
		if (bulletPending)
		{
			BulletFire();
			bulletPending = false;
		}
		// Cancelling all queued delay calls collapses the one-per-frame calls from Attack into a
		// single shot, so shots come roughly 0.8 s apart.
		CancelInvoke("delay");
	}
    public void BulletFire()
    {
        GameObject bulletClone = (GameObject)Instantiate(bullet, bulletPosition.transform.position, bulletPosition.transform.rotation);
        Vector3 targetDir = GameObject.FindWithTag("Player").transform.position - bulletClone.transform.position;
        // targetDir is not normalized, so the force grows with distance: 10 units away with
        // bulletSpeed 50 gives a force of 500.
        bulletClone.rigidbody.AddForce(targetDir * bulletSpeed);
        Destroy(bulletClone, 2);
    }
	private IEnumerator AttackAnimation()
	{
		anim.SetBool("Idle", true);
		yield return new WaitForSeconds(.6f);
		anim.SetBool("Idle", false);
		anim.SetBool("Attack", true);
		Invoke("Spark", .09f);
	}
	private void ZombieHitPlayer()
	{
		// Integer Random.Range excludes its upper bound, so rand is 0 or 1 and each clip has even
		// odds.
		int rand = Random.Range(0, 2);
		if (rand == 0)
			audio.PlayOneShot(zombieAttack1, 2f);
		else
			audio.PlayOneShot(zombieAttack2, 2);
		isZombieHit = false;
	}
	private void DelayIt()
	{
	}
	private void go_to_destination()
	{
	}
	private void ReloadAnimStop()
	{
        isEnemyHitDown = false;
	}
}
