/*
 * Reacts to wheel colliders named Koleso1 to Koleso4 entering, staying in and leaving this trigger
 * by setting a static flag for each wheel and starting or stopping that wheel's dirt particle
 * systems; CarmatDirt reads DirtON.
 */
using UnityEngine;

public class DirtMode : MonoBehaviour {
public static int DirtON;
public static int DirtON2;
public static int DirtON3;
public static int DirtON4;
/// <summary>
/// Needs at least six entries: Koleso3 drives elements 2 and 4, and Koleso4 drives elements 3 and
/// 5.
/// </summary>
public ParticleSystem[] PS;

// Use this for initialization
void Start () {
// Statics keep their values across scene loads, so the flags are cleared here.
DirtON = 0;
DirtON2 = 0;
DirtON3 = 0;
DirtON4 = 0;
}


// Update is called once per frame
void LateUpdate () {

}	

void OnTriggerEnter (Collider other)
{

if(other.gameObject.name == "Koleso1"){
DirtON = 1;

if (CarControllerV2.Speed >= 1)
		{
PS[0].Play();

		}
}


else if(other.gameObject.name == "Koleso2"){
DirtON2 = 1;


if (CarControllerV2.Speed >= 1)
		{
PS[1].Play();
		}
}

else if(other.gameObject.name == "Koleso3"){
DirtON3 =  1;

if (CarControllerV2.Speed >= 1)
		{
PS[2].Play();
PS[4].Play();
		}
}

else if(other.gameObject.name == "Koleso4"){
DirtON4 =  1;

if (CarControllerV2.Speed >= 1)
		{
PS[3].Play();
PS[5].Play();
		}
}
}


void OnTriggerStay (Collider other)
{

if(other.gameObject.name == "Koleso1"){

// While a wheel stays, particles replay only at speed 2 or below, but entry needs speed 1 or more,
// so speeds from 1 to 2 play in both cases.
if (CarControllerV2.Speed <= 2)
		{
PS[0].Play();
		}
}

else if(other.gameObject.name == "Koleso2"){

if (CarControllerV2.Speed <= 2)
		{
PS[1].Play();
		}
}

else if(other.gameObject.name == "Koleso3"){

if (CarControllerV2.Speed <= 2)
		{
PS[2].Play();
PS[4].Play();
		}
}

else if(other.gameObject.name == "Koleso4"){

if (CarControllerV2.Speed <= 2)
		{
PS[3].Play();
PS[5].Play();
		}
}
}










void OnTriggerExit (Collider other)
{

if(other.gameObject.name == "Koleso1"){
DirtON = 0;
PS[0].Stop();
}


else if(other.gameObject.name == "Koleso2"){
DirtON2 = 0;
PS[1].Stop();
}

else if(other.gameObject.name == "Koleso3"){
DirtON3 =  0;
PS[2].Stop();
PS[4].Stop();
}

else if(other.gameObject.name == "Koleso4"){
DirtON4 =  0;
PS[3].Stop();
PS[5].Stop();
}
}
}
