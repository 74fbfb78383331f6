/*
 * Activates the popup panel at Start and deactivates it from a coroutine that waits destroyTime
 * seconds. Update starts that coroutine again on every frame.
 */
using UnityEngine;
using System.Collections;

public class EnemyKilled_ScorePopup : MonoBehaviour {
	public GameObject popUPpanal;
	Vector3 startpoint;
	public float destroyTime = 5.0f;
	public int speed = 90;

	void Start () {
		popUPpanal.gameObject.SetActive (true);
		StartCoroutine(WaitndDestroy ());
	}
	
	void Update ()
	{
		StartCoroutine(WaitndDestroy ());
	}

	IEnumerator WaitndDestroy()
	{
		yield return new WaitForSeconds (destroyTime);
		popUPpanal.gameObject.SetActive (false);
	}
}
