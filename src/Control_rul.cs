using UnityEngine;

public class Control_rul : MonoBehaviour {
public GameObject Rul;

public static int Vlevo = 0;
public static int Vpravo;
public static int Vlevo_ver;
public static int Vpravo_ver;

public int Time_1;
public float gradus_rul;
public float Speed_rotate;
public float Speed_rotate2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

gradus_rul = Rul.transform.localEulerAngles.z;


// Holding A sets Vlevo and turns the wheel model at Speed_rotate degrees per second. Otherwise it
// turns back the other way until it is centred (a left turn reads as over 180 degrees).
if (Input.GetKey (KeyCode.A)) {
	Vlevo = 1;
	Rul.transform.Rotate (0f, 0f, -Speed_rotate * Time.deltaTime);
	
} else {
	Vlevo = 0;
	if (gradus_rul > 180)
	{
	Rul.transform.Rotate (0f, 0f, Speed_rotate * Time.deltaTime);
	}
	
}

// D only sets the Vpravo flag. It does not rotate the wheel model.
if (Input.GetKey (KeyCode.D)) {
Vpravo = 1;
	} else {
Vpravo = 0;
	}
}
}
