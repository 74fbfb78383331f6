/*
 * On every physics step, casts a ray forward from this object up to maxDistance. When the ray hits
 * a collider tagged Flesh, it shows the enemy tracer and starts the chase sound if that sound is
 * not already playing.
 */
using UnityEngine;

public class DetectEnemyCamera_script : MonoBehaviour {
	public GameObject EnemyTracer;
	public AudioSource Enemychasing;
	/*casts a 10-unit-long ray in the direction the camera is facing */
	float maxDistance = 10;

	void FixedUpdate() {
		
			RaycastHit hit;
			if (Physics.Raycast (transform.position, transform.forward, out hit, maxDistance)) {
			if (hit.collider.gameObject.CompareTag ("Flesh")) {
				ActivateTracer ();
			}
			}
	}
	void ActivateTracer(){
		EnemyTracer.gameObject.SetActive (true);
		// The isPlaying check stops the clip from restarting on every step while the ray stays on
		// the target.
		if (!Enemychasing.gameObject.GetComponent<AudioSource> ().isPlaying)
			Enemychasing.gameObject.GetComponent<AudioSource> ().Play();
	}
}
