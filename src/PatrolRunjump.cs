/*
 * Moves this object around patrolPoints in a loop, pausing for a random time at each point. Start
 * sets a jump pose, and 0.5 s later Boolfalse clears idle_bool; only then do Update's two-state
 * machine and the animation helpers act. In the moving state it steers straight at the current
 * point until within 0.5 units. The waiting state then counts down before advancing the index.
 */
using UnityEngine;

public class PatrolRunjump : MonoBehaviour
{
	public Transform[] patrolPoints;
	private enum PatrolBehaviorState
	{
		MovingToNextPatrolPoint,
		WaitingForNextMove
	}
	private PatrolBehaviorState patrolBehaviorState;
	private int patrolPointIndex;
	public float patrolWalkSpeed = 2.0F;
	public float delayAtPatrolPointMin = 2.0F;
	public float delayAtPatrolPointMax = 5.0F;
	private float timeToWaitBeforeNextMove;
	public AudioClip breathSound;
	private Animator anim;
	public static bool run_bool;
	private bool idle_bool = true;

	/// <summary>
	/// run_bool is static and shared by all instances: true selects Walk, false selects Slide and
	/// Slidein. Nothing is set until idle_bool clears.
	/// </summary>
	private void PlayRandomWalkAnimation()
	{
		if(idle_bool==false)
		{
			if (run_bool)
			{
				anim.SetBool("Idle", false);
				anim.SetBool("Walk", true);
				anim.SetBool("Slide", false);
				anim.SetBool("Slidein", false);
				anim.SetBool("Jump", false);
			}
			else
			{
				anim.SetBool("Idle", false);
				anim.SetBool("Walk", false);
				anim.SetBool("Slide", true);
				anim.SetBool("Slidein", true);
				anim.SetBool("Jump", false);
			}
		}
	}
	
	/// <summary>
	/// Sets the same flags as PlayRandomWalkAnimation, so arriving at a point keeps the walk or
	/// slide pose.
	/// </summary>
	private void PlayRandomIdleAnimation()
	{
		if(idle_bool==false)
		{
			if (run_bool)
			{
				anim.SetBool("Idle", false);
				anim.SetBool("Walk", true);
				anim.SetBool("Slide", false);
				anim.SetBool("Slidein", false);
				anim.SetBool("Jump", false);
			}
			else
			{
				anim.SetBool("Idle", false);
				anim.SetBool("Walk", false);
				anim.SetBool("Slide", true);
				anim.SetBool("Slidein", true);
				anim.SetBool("Jump", false);
			}
		}
	}
	
	void PlayAudioClipAnimalHit(AudioClip clip, Vector3 position, float volume)
	{
		GameObject gameObj = new GameObject("Animal Hit");
		gameObj.transform.position = position;
		AudioSource tempAudioSource = gameObj.AddComponent<AudioSource>();
		tempAudioSource.clip = clip;
		tempAudioSource.volume = volume;
		// minDistance 150 keeps the clip at full volume within 150 units; the temporary object is
		// destroyed once the clip's length has elapsed.
		tempAudioSource.minDistance = 150.0f;
		tempAudioSource.Play();
		Destroy(gameObj, clip.length);
	}
	
	void Start ()
	{
		anim = GetComponent<Animator>();
		patrolPointIndex = 0;
		patrolBehaviorState = PatrolBehaviorState.MovingToNextPatrolPoint;
		timeToWaitBeforeNextMove = -1.0F;
		// idle_bool is still true here, so this call sets no flags; the Jump and Walk lines below
		// set the starting pose.
		PlayRandomWalkAnimation();
		run_bool = true;
		anim.SetBool("Jump", true);
		anim.SetBool("Walk", false);
		Invoke("Boolfalse",0.5f);
	}
	void Boolfalse()
	{
		idle_bool = false;
	}
	private Vector3 GetCurrentDestination()
	{
		// patrolPoints must hold at least one point, or this indexing throws.
		return patrolPoints[patrolPointIndex].position;
	}
	private void ChooseNextDestination()
	{
		patrolPointIndex++;
		// Wraps around: with three points the index runs 0, 1, 2, 0.
		if (patrolPointIndex >= patrolPoints.GetLength(0))
		{
			patrolPointIndex = 0;
		}
	}
	private void UpdateMovingToNextPatrolPoint()
	{
		Vector3 currentDestination = GetCurrentDestination();
		// Facing is snapped to the destination each frame, so Translate along local forward heads
		// straight at it.
		transform.forward = currentDestination - transform.position;
		transform.Translate(Vector3.forward * patrolWalkSpeed * Time.deltaTime);
		if ((GetCurrentDestination() - transform.position).magnitude < .5F)
		{
			timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
			patrolBehaviorState = PatrolBehaviorState.WaitingForNextMove;
			PlayRandomIdleAnimation();
		}
	}
	
	private void UpdateWaitingForNextMove()
	{
		timeToWaitBeforeNextMove -= Time.deltaTime;
		if (timeToWaitBeforeNextMove < 0.0F)
		{
			ChooseNextDestination();
			patrolBehaviorState = PatrolBehaviorState.MovingToNextPatrolPoint;
			PlayRandomWalkAnimation();
		}
	}
	void Update ()
	{
		if(idle_bool == false)
		{
			gameObject.rigidbody.useGravity = false;
			switch (patrolBehaviorState)
			{
			case PatrolBehaviorState.MovingToNextPatrolPoint:
				UpdateMovingToNextPatrolPoint();
				break;
			case PatrolBehaviorState.WaitingForNextMove:
				UpdateWaitingForNextMove();
				break;
			}
		}
	}
	void LateUpdate()
	{
		transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	}
}
