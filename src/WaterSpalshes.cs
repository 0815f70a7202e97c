/*
 * Plays wheel splash particles while wheels named Koleso1 to Koleso4 are inside this trigger. It
 * also exposes one static 0/1 flag per wheel that other scripts can read. Enter, Stay and Exit
 * each match the wheel by name. PS needs at least six entries, because wheels 3 and 4 each drive
 * two systems (2 and 4, 3 and 5).
 */
using UnityEngine;

public class WaterSpalshes : MonoBehaviour {
	public static int WaterON;
	public static int WaterON2;
	public static int WaterON3;
	public static int WaterON4;
	public ParticleSystem[] PS;
	void Start () 
	{
		// The flags are static, so they are cleared here whenever an instance starts.
		WaterON = 0;
		WaterON2 = 0;
		WaterON3 = 0;
		WaterON4 = 0;
}
 
void LateUpdate () 
	{
}
	        void OnTriggerEnter (Collider other) 
		{
	
			if (other.gameObject.name == "Koleso1" ) 
			{
				WaterON = 1;
				// On entry, splashes start only at speed 1 or above, but the flag is set at any
				// speed.
				if (CarControllerV2.Speed >= 1f)
				{
				PS[0].Play();
				}
				
			}
			else if (other.gameObject.name == "Koleso2"  ) 
			{
				WaterON2 = 1;
				if (CarControllerV2.Speed >= 1f)
				{
					PS[1].Play();
				}
				
			}
			else if (other.gameObject.name == "Koleso3"  ) 
			{
				WaterON3 = 1;
				if (CarControllerV2.Speed >= 1f)
				{
					PS[2].Play();
					PS[4].Play();
				}

			}
			else if (other.gameObject.name == "Koleso4" ) 
			{
				WaterON4 = 1;
				if (CarControllerV2.Speed >= 1f)
				{
					PS[3].Play();
					PS[5].Play();
				}
				
			}
			

	}

	void OnTriggerStay (Collider other) 
	{
	
		if (other.gameObject.name == "Koleso1") 	
		{
			// While a wheel stays inside, splashes are replayed only at speed 2 or below, so
			// speeds between 1 and 2 are covered by both Enter and Stay.
			if (CarControllerV2.Speed <= 2f )
			{
			WaterON = 1;
			PS[0].Play();
			}
		}
		else if (other.gameObject.name == "Koleso2"  ) 
		{
			if (CarControllerV2.Speed <= 2f )
			{
			WaterON2 = 1;
			PS[1].Play();	
			}

		}
		else if (other.gameObject.name == "Koleso3") 
		{
			if (CarControllerV2.Speed <= 2f )
			{
			WaterON3 = 1;
			PS[2].Play();
			PS[4].Play();
			}
		}
		else if (other.gameObject.name == "Koleso4" ) 
		{
			if (CarControllerV2.Speed <= 2f )
			{
			WaterON4 = 1;
			PS[3].Play();
			PS[5].Play();
			}
			
}
	}
	/// <summary>
	/// On leaving, the flag is cleared and that wheel's systems are stopped whatever the speed.
	/// </summary>
	void OnTriggerExit (Collider other) 
	{
		
		 if (other.gameObject.name == "Koleso1") 
		{
			WaterON = 0;
			PS[0].Stop();

		}
		else if (other.gameObject.name == "Koleso2" )  
		{
			WaterON2 = 0;
			PS[1].Stop();
	
		}
		else if (other.gameObject.name == "Koleso3" ) 
		{
			WaterON3 = 0;
			PS[2].Stop();
			PS[4].Stop();
	
		}
		else if (other.gameObject.name == "Koleso4" ) 
		{
            WaterON4 = 0;
			PS[3].Stop();
			PS[5].Stop();
		}
}
}
