/*
 * Spins its object every physics step, with speeds in degrees per second scaled by
 * Time.fixedDeltaTime; for example, a speed of 90 gives a quarter turn per second.
 */
using UnityEngine;

public class RotateGameObject : MonoBehaviour {

	public float rot_speed_x;
	public float rot_speed_y;
	public float rot_speed_z;

	public bool local;

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () 
	{
		if(local)
		{
			// Local mode reads only rot_speed_x and applies it about the object's own Y axis;
			// rot_speed_y and rot_speed_z are ignored.
			transform.Rotate (Time.fixedDeltaTime * new Vector3(0, rot_speed_x, 0), Space.Self);
		}
		else
		{
			transform.Rotate (Time.fixedDeltaTime * new Vector3(rot_speed_x, rot_speed_y, rot_speed_z), Space.World);
		}

	}

}
