/*
 * Builds a parking level from the static ID_LEVEL_PARKING. In Awake it clones one fence prefab
 * from Level_Ograda and moves the car and the finish to this object. In Start it looks for an
 * object named StartPosCar and, if one exists, moves the car onto it.
 */
using UnityEngine;

public class LEVEL_PARKING_MANAGER : MonoBehaviour {
/// <summary>
/// Being static, the value survives scene loads; values 1 to 21 map to Level_Ograda[value - 1], and
/// any other value spawns no fence.
/// </summary>
public static int ID_LEVEL_PARKING;
/// <summary>
/// Copy of the static for viewing in the Inspector, taken at the start of Awake.
/// </summary>
public int LEVEL_PARKING_INT;

/// <summary>
/// Needs at least 21 entries for level 21 to work; level 1 uses element 0.
/// </summary>
public GameObject[] Level_Ograda;
public GameObject Cars;
/// <summary>
/// Replaced in Start by the scene lookup, so any value assigned in the Inspector is overwritten.
/// </summary>
public GameObject StartCar;
public GameObject Finish;
public GameObject FinishCar;
// Use this for initialization
void Awake () {
LEVEL_PARKING_INT = ID_LEVEL_PARKING;

if (ID_LEVEL_PARKING == 1) {

// The clone keeps the prefab's own x and z but is forced to y 108, and its rotation is fixed at 90
// degrees about Y whatever the prefab's rotation is.
Instantiate(Level_Ograda[0],new Vector3(Level_Ograda[0].transform.position.x, 108f,Level_Ograda[0].transform.position.z),Quaternion.Euler(0, 90, 0));
}
if (ID_LEVEL_PARKING == 2) {
Instantiate(Level_Ograda[1],new Vector3(Level_Ograda[1].transform.position.x, 108f,Level_Ograda[1].transform.position.z),Quaternion.Euler(0, 90, 0));
}

// Example: with ID 3 only this test matches, so Level_Ograda[2] is cloned at its prefab's x and z
// with y set to 108.
if (ID_LEVEL_PARKING == 3) {
Instantiate(Level_Ograda[2],new Vector3(Level_Ograda[2].transform.position.x, 108f,Level_Ograda[2].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 4) {
Instantiate(Level_Ograda[3],new Vector3(Level_Ograda[3].transform.position.x, 108f,Level_Ograda[3].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 5) {
Instantiate(Level_Ograda[4],new Vector3(Level_Ograda[4].transform.position.x, 108f,Level_Ograda[4].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 6) {
Instantiate(Level_Ograda[5],new Vector3(Level_Ograda[5].transform.position.x, 108f,Level_Ograda[5].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 7) {
Instantiate(Level_Ograda[6],new Vector3(Level_Ograda[6].transform.position.x, 108f,Level_Ograda[6].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 8) {
Instantiate(Level_Ograda[7],new Vector3(Level_Ograda[7].transform.position.x, 108f,Level_Ograda[7].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 9) {
Instantiate(Level_Ograda[8],new Vector3(Level_Ograda[8].transform.position.x, 108f,Level_Ograda[8].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 10) {
Instantiate(Level_Ograda[9],new Vector3(Level_Ograda[9].transform.position.x, 108f,Level_Ograda[9].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 11) {
Instantiate(Level_Ograda[10],new Vector3(Level_Ograda[10].transform.position.x, 108f,Level_Ograda[10].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 12) {
Instantiate(Level_Ograda[11],new Vector3(Level_Ograda[11].transform.position.x, 108f,Level_Ograda[11].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 13) {
Instantiate(Level_Ograda[12],new Vector3(Level_Ograda[12].transform.position.x, 108f,Level_Ograda[12].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 14) {
Instantiate(Level_Ograda[13],new Vector3(Level_Ograda[13].transform.position.x, 108f,Level_Ograda[13].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 15) {
Instantiate(Level_Ograda[14],new Vector3(Level_Ograda[14].transform.position.x, 108f,Level_Ograda[14].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 16) {
Instantiate(Level_Ograda[15],new Vector3(Level_Ograda[15].transform.position.x, 108f,Level_Ograda[15].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 17) {
Instantiate(Level_Ograda[16],new Vector3(Level_Ograda[16].transform.position.x, 108f,Level_Ograda[16].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 18) {
Instantiate(Level_Ograda[17],new Vector3(Level_Ograda[17].transform.position.x, 108f,Level_Ograda[17].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 19) {
Instantiate(Level_Ograda[18],new Vector3(Level_Ograda[18].transform.position.x, 108f,Level_Ograda[18].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 20) {
Instantiate(Level_Ograda[19],new Vector3(Level_Ograda[19].transform.position.x, 108f,Level_Ograda[19].transform.position.z),Quaternion.Euler(0, 90, 0));
}

if (ID_LEVEL_PARKING == 21) {
Instantiate(Level_Ograda[20],new Vector3(Level_Ograda[20].transform.position.x, 108f,Level_Ograda[20].transform.position.z),Quaternion.Euler(0, 90, 0));
}

// The car and the finish first go to this object's position; Start may then move the car again.
Cars.transform.position = this.transform.position;
Finish.transform.position = this.transform.position;
}


void Start () {
// Start runs after every Awake in the scene, so objects cloned in Awake, such as any StartPosCar
// inside the fence prefab, can be found by name here.
StartCar = GameObject.Find("StartPosCar");	
	
// If no object has that name, the car stays where Awake put it.
if (StartCar) {
// Only x and z come from the marker; y is set to 108.3, slightly above the 108 used for the fence,
// and rotation is left unchanged.
Cars.transform.position = new Vector3(StartCar.transform.position.x, 108.3f,StartCar.transform.position.z);
}
}

// Update is called once per frame
void Update () {

}
}
