/*
 * Loops this object through patrolPoints, stopping for a random delay at each one, with the same
 * logic as PatrolRunjump but its own static run_bool. For half a second after Start, only the jump
 * pose is set. Once Boolfalse clears idle_bool, Update runs a moving/waiting state machine and the
 * animation helpers begin setting flags.
 */
using UnityEngine;

public class PatrolRunjump2 : MonoBehaviour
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

	private void PlayRandomWalkAnimation()
	{
		// Does nothing until idle_bool clears; run_bool, shared by all PatrolRunjump2 instances,
		// picks Walk when true and Slide with Slidein when false.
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
	/// Arriving at a point sets the same flags as PlayRandomWalkAnimation.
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
	
	/// <summary>
	/// Plays the clip from a temporary object at the given position, at full volume out to 150
	/// units, and destroys that object after the clip's length.
	/// </summary>
	void PlayAudioClipAnimalHit(AudioClip clip, Vector3 position, float volume)
	{
		GameObject gameObj = new GameObject("Animal Hit");
		gameObj.transform.position = position;
		AudioSource tempAudioSource = gameObj.AddComponent<AudioSource>();
		tempAudioSource.clip = clip;
		tempAudioSource.volume = volume;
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
		// Has no effect here because idle_bool is still true.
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
		// Needs at least one entry in patrolPoints; an empty array makes this index throw.
		return patrolPoints[patrolPointIndex].position;
	}
	private void ChooseNextDestination()
	{
		patrolPointIndex++;
		if (patrolPointIndex >= patrolPoints.GetLength(0))
		{
			patrolPointIndex = 0;
		}
	}
	private void UpdateMovingToNextPatrolPoint()
	{
		Vector3 currentDestination = GetCurrentDestination();
		transform.forward = currentDestination - transform.position;
		transform.Translate(Vector3.forward * patrolWalkSpeed * Time.deltaTime);
		// Arrival counts within 0.5 units; the wait is then drawn between delayAtPatrolPointMin
		// and delayAtPatrolPointMax, 2 to 5 s by default.
		if ((GetCurrentDestination() - transform.position).magnitude < .5F)
		{
			timeToWaitBeforeNextMove = Random.Range(delayAtPatrolPointMin, delayAtPatrolPointMax);
			patrolBehaviorState = PatrolBehaviorState.WaitingForNextMove;
			PlayRandomIdleAnimation();
		}
	}
	
	private void UpdateWaitingForNextMove()
	{
		// Once the wait drops below zero, the index advances, wrapping to 0 after the last point,
		// and moving resumes.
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
