/*
 * Moves an object between random states: from time to time it may pick a new state, and state 0
 * also picks a random entry of allTargets to walk toward. controler runs once in Start and then
 * every frame, so target must be set before the first frame, and states 1 and 2 leave the object
 * still.
 */
using UnityEngine;

[System.Serializable]
	public class TestAnimation : MonoBehaviour {

	public float damping = 0.5f;
	public float speed = 0.5f;
	public Transform target;
	public Transform[] allTargets;
	public int state = 0;
	public int oldState = 50;
	public bool running = false;
	public GameObject chicken;
	public int tarRand;
	public float startTime;
	public Animation anim;
	
	
	public void Start () {
		startTime = Time.time;
		chicken = GameObject.FindWithTag("Animations");
		anim = GetComponent<Animation>();
		controler();
	}
	public void Update () {
		
		// A new delay is drawn every frame, so the check can pass after one second and always
		// passes after 2.5.
		if (startTime + Random.Range(1.0f, 2.5f) < Time.time) {
			// Integer Range excludes the maximum, so this gives 0 or 1, and state gives 0, 1 or 2.
			var tarJump = Random.Range(0,2);
			startTime = Time.time;
			if (tarJump == 1) {
				state = Random.Range(0,3);
				if (state == 0) {
					target = allTargets[Random.Range(0,allTargets.Length)];
				}		
			}
		}
		controler();
	}
	public void controler () {
		if (state == 0) {
			walking();
		}
		else if (state == 1) {
			eating();
		}
		else if (state == 2) {
			idling();
		}
	}
	public void walking () {
		
		var rotation = Quaternion.LookRotation(target.position - transform.position );

		// Turns a fraction of the way each frame and moves along the current facing, so the path
		// curves in.
		gameObject.transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping );
		gameObject.transform.Translate(Vector3.forward * Time.deltaTime * speed); 
	}
	public void eating () {
	}
	public void idling () {
	}
}
