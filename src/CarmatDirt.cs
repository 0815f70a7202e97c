/*
 * Fades a dirt layer on the car body and wheel materials in and out through colour alpha: every
 * 25th frame, driving on dirt raises it, driving in water lowers it, and both values are then held
 * between 0 and 1.
 */
using UnityEngine;

public class CarmatDirt : MonoBehaviour {
public Renderer Car;
public Material CarDirt;
public Material[] KolesoMat;
private float Alpha,Alpha2,Alpha3,Alpha4;

void Start () {

Alpha = 0;
Alpha2 = 0;
Alpha3 = 0;

CarDirt.color = new Color (1, 1, 1, Alpha); 
KolesoMat[0].color = new Color (1, 1, 1, Alpha2); 
KolesoMat[1].color = new Color (1, 1, 1, Alpha); 
KolesoMat[2].color = new Color (1, 1, 1, Alpha); 
}

void LateUpdate () {
if (Time.frameCount %25 == 0) {
if (DirtMode.DirtON == 1 && CarControllerV2.Speed > 1) {

CarDirt.color = new Color (1, 1, 1, Alpha); 
KolesoMat[0].color = new Color (1, 1, 1, Alpha2); 
KolesoMat[1].color = new Color (1, 1, 1, Alpha); 
KolesoMat[2].color = new Color (1, 1, 1, Alpha); 
// The colour is set before the increase, so materials show the previous step's value; at deltaTime
// 0.02 Alpha gains 0.042 per step and reaches 1 after 24 steps.
Alpha += 2.1f * Time.deltaTime;
Alpha2 += 6.5f * Time.deltaTime;
}

if (WaterSpalshes.WaterON == 1 && CarControllerV2.Speed > 1) {

CarDirt.color = new Color (1, 1, 1, Alpha); 
KolesoMat[0].color = new Color (1, 1, 1, Alpha2); 
KolesoMat[1].color = new Color (1, 1, 1, Alpha); 
KolesoMat[2].color = new Color (1, 1, 1, Alpha); 

Alpha -= 2.5f * Time.deltaTime;
Alpha2 -= 2.5f * Time.deltaTime;

}

if (Alpha >= 1) {
Alpha = 1;

}

if (Alpha2 >= 1) {
Alpha2 = 1;
}


if (Alpha <= 0) {
Alpha = 0;

}

if (Alpha2 <= 0) {
Alpha2 = 0;
}


}
}

}
