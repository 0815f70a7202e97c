/*
 * Every 20th frame, sets PauseRCS.GameOver when cars[0] is farther than Distance_gruz from this
 * object while CarControllerV2.Speed is positive.
 */
using UnityEngine;

public class potera_gruza : MonoBehaviour 
{
	public Transform[] cars;
	public static int seletc_gruz_random;
	public float Distance_gruz;
	void Start () 
	{
	}

	void LateUpdate()
	{
		
		if (Time.frameCount % 20 == 0 && cars[0] ) 
		{

			float dist = Vector3.Distance(cars[0].position, transform.position);
			if (dist > Distance_gruz &  CarControllerV2.Speed > 0)
			{
				PauseRCS.GameOver = 1;
				return;
			}
		}
	}
}
