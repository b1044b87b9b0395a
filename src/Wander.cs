/*
 * Drives an enemy that wanders at random until the player comes near, then chases and attacks it.
 * Awake sets a random heading, and the NewHeading coroutine picks a nearby target heading every
 * directionChangeInterval seconds, which Move eases toward. Update acts only while GamePlayScript
 * reports a started game that is not failed, completed or paused. It then uses a scaled squared
 * distance to choose between wandering, chasing and attacking.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class Wander : MonoBehaviour
{
	public float speed = 5.0f;
	//Seconds between changes of the wander direction
	public float directionChangeInterval = 1;
	public float maxHeadingChange = 30.0f;
	
	public float moveSpeed;
	public float gravity;
  
	CharacterController controller;
	float heading;
	Vector3 targetRotation;
    public Transform target; // The enemy's target
    bool isChanged;
	
	void Awake()
	{    
        controller = GetComponent<CharacterController>();
        target = GameObject.FindWithTag("Player").transform;
        isChanged = false;

        heading = Random.Range(0, 360);
        transform.eulerAngles = new Vector3(0, heading, 0);

        StartCoroutine(NewHeading());
	}

    void Update()
    {
        // ENEMY ATTACKS
        if (GamePlayScript.IsGameStarted && 
            !GamePlayScript.IsGameFailed && 
            !GamePlayScript.IsGameCompleted && 
            !GamePlayScript.IsGamePaused) {

             // Get distance to target
            Vector3 diff = target.position - transform.position;
            float currDistance = diff.sqrMagnitude;
            // Squared distance divided by 100: at 80 units, 6400 / 100 = 64 exceeds 50, so the
            // enemy wanders; wandering stops within about 70.7 units.
            float distance = currDistance / 100;

            if (distance > 50) {
                isChanged = false;
                Move();

            } else {
                isChanged = true;

                // Attack starts at a scaled value of 0.5 or less, which is within about 7.07
                // units.
                if (distance > 0.5f) {
                    animation.Play("Allosaurus_Run");

        			// player chase
        			var lookPos = target.transform.position - transform.position;
        			// Looks along -lookPos because movement, here and in Move, runs along the
        			// model's negative forward axis.
        			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(-lookPos), Time.deltaTime * 5f);
        			
        			lookPos = lookPos.normalized * moveSpeed;
        			lookPos.y -= gravity * Time.deltaTime;
        			controller.Move (lookPos * Time.deltaTime);
                    
                } else {
                    transform.animation.Play("Allosaurus_Attack02");
                }
            }
        }      
    }
    
	void Move ()
	{
        animation.Play("Allosaurus_Walk");

        transform.eulerAngles = Vector3.Slerp(transform.eulerAngles, targetRotation, Time.deltaTime * directionChangeInterval);
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        controller.SimpleMove(-forward * speed);
	}
    
	System.Collections.IEnumerator NewHeading()
	{
        if (!isChanged) {
            while (true) {
                NewHeadingRoutine();
                yield return new WaitForSeconds(directionChangeInterval);
            }
        }
	}
	
	void NewHeadingRoutine()
	{
		// Clamped to 0..360, so a heading of 10 with maxHeadingChange 30 gives a new heading
		// between 0 and 40.
		float floor = Mathf.Clamp(heading - maxHeadingChange, 0, 360);
		float ceil  = Mathf.Clamp(heading + maxHeadingChange, 0, 360);
		heading = Random.Range(floor, ceil);
		targetRotation = new Vector3(0, heading, 0);
	}
}
