/*
 * Runs each gameplay script through the host: a test builds the objects the script reads, plays
 * whole frames with Host.Play or delivers trigger and collision messages with SendMessage, then
 * checks the statics and objects the script writes. At the default time scale a frame is 0.02 s,
 * so 50 frames are one second. A velocity set on a Rigidbody reaches CarControllerV2.Speed, in
 * km/h, only when a frame runs its Update, which is why a frame is played before messages that
 * depend on speed. Results such as PauseRCS.GameOver and FinishLevel are statics, read directly.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : SceneTest {

	[Fact]
	public void StoppedCarWithinReachCompletesTheDelivery () {
		// With the finish at 2.8 along z, 80 frames (1.6 s) of standing still leave FinishLevel at
		// 0.
		GameObject car = Car(0);
		Finish finish = new GameObject("Finish").AddComponent<Finish>();
		finish.Finish_object = new GameObject("Finish_object");
		finish.transform.position = new Vector3(0, 0, 2.8f);
		Host.Play(80);
		Assert.Equal(0, PauseRCS.FinishLevel);

		// At 2.6 the finish counts, but a car moving at 1 m/s, 3.6 km/h, still does not finish
		// within 80 frames.
		finish.transform.position = new Vector3(0, 0, 2.6f);
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 1);
		Host.Play(80);
		Assert.Equal(0, PauseRCS.FinishLevel);
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		// Once the car has stopped, the finish object is still shown after 79 frames and is hidden
		// on the 80th (1.6 s), when FinishLevel becomes 1.
		Host.Play(79);
		Assert.True(finish.Finish_object.activeSelf);
		Host.Play(1);
		Assert.False(finish.Finish_object.activeSelf);
		Assert.Equal(1, PauseRCS.FinishLevel);
	}

	[Fact]
	public void CargoLeftBehindIsGameOver () {
		// With Distance_gruz 3, cargo at z 2.9 keeps the run going for 50 frames; at 3.1 it ends
		// the run.
		GameObject car = Car(10);
		GruzGM cargo = new GameObject("Gruz").AddComponent<GruzGM>();
		cargo.Distance_gruz = 3;
		cargo.transform.position = new Vector3(0, 0, 2.9f);
		Host.Play(50);
		Assert.Equal(0, PauseRCS.GameOver);
		cargo.transform.position = new Vector3(0, 0, 3.1f);
		Host.Play(50);
		Assert.Equal(1, PauseRCS.GameOver);

		// GameOver is a static, so it is cleared by hand before the second case; the GruzGM cargo
		// goes back to the origin so only potera_gruza, with its cargo 3.1 away, can end the run,
		// and it does so on the 20th frame (0.4 s), not the 19th.
		PauseRCS.GameOver = 0;
		potera_gruza lost = new GameObject("Gruz2").AddComponent<potera_gruza>();
		lost.cars = new Transform[] { car.transform };
		lost.Distance_gruz = 3;
		lost.transform.position = new Vector3(0, 0, 3.1f);
		cargo.transform.position = new Vector3(0, 0, 0);
		Host.Play(19);
		Assert.Equal(0, PauseRCS.GameOver);
		Host.Play(1);
		Assert.Equal(1, PauseRCS.GameOver);
	}

	[Fact]
	public void WaterEndsTheRunAndSplashesUnderTheCar () {
		GameObject car = Car(10);
		car.transform.position = new Vector3(4, 2, 6);
		SmoothCameraC1_ORIR follow = MainCamera().gameObject.AddComponent<SmoothCameraC1_ORIR>();
		Triger_die_wat water = new GameObject("Water").AddComponent<Triger_die_wat>();
		water.Water = water.transform;
		water.transform.position = new Vector3(0, -1, 0);
		water.ShadowProjector = new GameObject("Shadow");
		water.PS = new GameObject("Splash").AddComponent<ParticleSystem>();
		water.PS2 = new GameObject("Splash2").AddComponent<ParticleSystem>();
		// One frame runs every Start before the trigger messages arrive.
		Host.Play(1);

		// A collider named ColiderW places both splash clones at the water's height -1 and the
		// car's x without ending the run; a wheel, Koleso1, ends it, hides the shadow projector
		// and leaves the following camera where it was.
		water.gameObject.SendMessage("OnTriggerEnter", Box("ColiderW"));
		Assert.Equal(new Vector3(4, -1, 9.5f), GameObject.Find("Splash(Clone)").transform.position);
		Assert.Equal(new Vector3(4, -1, 6), GameObject.Find("Splash2(Clone)").transform.position);
		Assert.Equal(0, PauseRCS.GameOver);

		water.gameObject.SendMessage("OnTriggerEnter", Box("Koleso1"));
		Assert.Equal(1, PauseRCS.GameOver);
		Assert.False(water.ShadowProjector.activeSelf);
		Vector3 stopped = follow.transform.position;
		Host.Play(10);
		Assert.Equal(stopped, follow.transform.position);
	}

	// A wheel entering at speed 1 or more starts its particles, staying at 2 or less plays them,
	// leaving clears its flag and stops them.
	static void WheelZone (MonoBehaviour zone, ParticleSystem[] ps, System.Func<int> flag, System.Func<int> flag4) {
		// 0.5 m/s reads as 1.8 km/h once a frame has run CarControllerV2.Update: at least 1, so
		// entering sets the flag, and no more than 2, so staying plays ps[0].
		GameObject car = Car(0.5f);
		Host.Play(1);
		zone.gameObject.SendMessage("OnTriggerEnter", Box("Koleso1"));
		Assert.Equal(1, flag());
		Assert.False(ps[0].isPlaying);
		zone.gameObject.SendMessage("OnTriggerStay", Box("Koleso1"));
		Assert.True(ps[0].isPlaying);
		zone.gameObject.SendMessage("OnTriggerExit", Box("Koleso1"));
		Assert.Equal(0, flag());
		Assert.False(ps[0].isPlaying);

		// At 1 m/s, 3.6 km/h, the enter message for Koleso4 plays ps[3] and ps[5] at once and
		// leaves ps[0] stopped; leaving stops that pair.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 1);
		Host.Play(1);
		zone.gameObject.SendMessage("OnTriggerEnter", Box("Koleso4"));
		Assert.Equal(1, flag4());
		Assert.True(ps[3].isPlaying && ps[5].isPlaying);
		Assert.False(ps[0].isPlaying);
		zone.gameObject.SendMessage("OnTriggerExit", Box("Koleso4"));
		Assert.Equal(0, flag4());
		Assert.False(ps[3].isPlaying || ps[5].isPlaying);
	}

	[Fact]
	public void MudZoneDustsTheWheelsInIt () {
		DirtMode mud = new GameObject("Mud").AddComponent<DirtMode>();
		mud.PS = Particles(6);
		// The flags are read through lambdas so the shared checks see their values after each
		// message.
		WheelZone(mud, mud.PS, () => DirtMode.DirtON, () => DirtMode.DirtON4);
	}

	[Fact]
	public void WaterZoneSpraysTheWheelsInIt () {
		WaterSpalshes water = new GameObject("Puddle").AddComponent<WaterSpalshes>();
		water.PS = Particles(6);
		WheelZone(water, water.PS, () => WaterSpalshes.WaterON, () => WaterSpalshes.WaterON4);
	}

	/// <summary>
	/// A car at 20 m/s, a body material and three wheel materials, plus a mud zone and a puddle
	/// zone of six particle systems each; one frame runs every Start.
	/// </summary>
	static CarmatDirt DirtyCar () {
		Car(20);
		CarmatDirt dirt = new GameObject("Body").AddComponent<CarmatDirt>();
		dirt.CarDirt = new Material();
		dirt.KolesoMat = new Material[] { new Material(), new Material(), new Material() };
		new GameObject("Mud").AddComponent<DirtMode>().PS = Particles(6);
		new GameObject("Puddle").AddComponent<WaterSpalshes>().PS = Particles(6);
		Host.Play(1);
		return dirt;
	}

	[Fact]
	public void DirtGrowsInMudAndWashesOffInWater () {
		CarmatDirt dirt = DirtyCar();
		// With no wheel in mud, the body is still clean after a whole second (50 frames in all).
		Host.Play(49);
		Assert.Equal(0, dirt.CarDirt.color.a);
		GameObject.Find("Mud").SendMessage("OnTriggerEnter", Box("Koleso1"));
		Host.Play(50);
		float muddy = dirt.CarDirt.color.a;
		Assert.True(muddy > 0);
		// After a second in mud the wheel's alpha is above the body's.
		Assert.True(dirt.KolesoMat[0].color.a > muddy);
		GameObject.Find("Mud").SendMessage("OnTriggerExit", Box("Koleso1"));
		GameObject.Find("Puddle").SendMessage("OnTriggerEnter", Box("Koleso1"));
		Host.Play(50);
		Assert.True(dirt.CarDirt.color.a < muddy);
	}

	[Fact]
	public void DirtStaysWithinZeroAndOne () {
		CarmatDirt dirt = DirtyCar();
		GameObject.Find("Mud").SendMessage("OnTriggerEnter", Box("Koleso1"));
		// 25 * 40 = 1000 frames, 20 s, pushes both alphas to exactly 1 in mud and back to exactly
		// 0 in water, so they are held within 0 and 1.
		Host.Play(25 * 40);
		Assert.Equal(1, dirt.CarDirt.color.a);
		Assert.Equal(1, dirt.KolesoMat[0].color.a);
		GameObject.Find("Mud").SendMessage("OnTriggerExit", Box("Koleso1"));
		GameObject.Find("Puddle").SendMessage("OnTriggerEnter", Box("Koleso1"));
		Host.Play(25 * 40);
		Assert.Equal(0, dirt.CarDirt.color.a);
		Assert.Equal(0, dirt.KolesoMat[0].color.a);
	}

	[Fact]
	public void LightsFollowNightAndDay () {
		Enabled_light_st lamp = new GameObject("Lamp").AddComponent<Enabled_light_st>();
		lamp.lights_objetcs = lamp.gameObject.AddComponent<Light>();
		// Night_day 0 turns the light off and 1 turns it on, each within one frame.
		CarControllerV2.Night_day = 0;
		Host.Play(1);
		Assert.False(lamp.lights_objetcs.enabled);
		CarControllerV2.Night_day = 1;
		Host.Play(1);
		Assert.True(lamp.lights_objetcs.enabled);
	}

	[Fact]
	public void SteeringWheelFollowsAAndD () {
		Control_rul steering = new GameObject("Steering").AddComponent<Control_rul>();
		steering.Rul = new GameObject("Rul");
		steering.Speed_rotate = 100;
		// Speed_rotate 100 for 10 frames of 0.02 s is 20 degrees left, which the 0 to 360 Euler
		// reading shows as 340.
		Input.held.Add(KeyCode.A);
		Host.Play(10);
		Assert.Equal(1, Control_rul.Vlevo);
		Assert.Equal(340, steering.Rul.transform.localEulerAngles.z, 2);
		// Switching to D clears Vlevo and sets Vpravo in one frame; releasing every key clears
		// Vpravo on the next.
		Input.held.Clear();
		Input.held.Add(KeyCode.D);
		Host.Play(1);
		Assert.Equal(0, Control_rul.Vlevo);
		Assert.Equal(1, Control_rul.Vpravo);
		Input.held.Clear();
		Host.Play(1);
		Assert.Equal(0, Control_rul.Vpravo);
		// Released, the wheel turns back to the centre and stays there.
		Host.Play(30);
		// The angle is mapped into -180 to 180; the upper bound 2.01 is one frame's step, 100 ×
		// 0.02 = 2 degrees, plus rounding.
		float z = steering.Rul.transform.localEulerAngles.z;
		Assert.InRange(z > 180 ? z - 360 : z, -0.01f, 2.01f);
	}

	[Fact]
	public void CameraButtonStepsTheModes () {
		// In mode 0 objects 0 and 1 are hidden, 2 is shown and the pivot sits at (0, 1, 0)
		// locally.
		MODE_CAMERA modes = CameraButton();
		Host.Play(1);
		Assert.False(modes.hide_objects[0].activeSelf || modes.hide_objects[1].activeSelf);
		Assert.True(modes.hide_objects[2].activeSelf);
		Assert.Equal(new Vector3(0, 1, 0), modes.Camera_PIVOT_ENTITY.transform.localPosition);

		// A click at the corner (0, 0) leaves the mode alone; one at (400, 300), the centre of the
		// camera's 800 by 600 pixels, steps it to 1 and plays Click_sound as a one-shot.
		Click(0, 0);
		Assert.Equal(0, MODE_CAMERA.CAMERA_MODE1);
		Click(400, 300);
		Assert.Equal(1, MODE_CAMERA.CAMERA_MODE1);
		Assert.Same(modes.Click_sound, OneShot());
		// pos_x and rot_y are statics applied to the pivot on the next frame, giving x 2 and a yaw
		// of 90.
		MODE_CAMERA.pos_x = 2;
		MODE_CAMERA.rot_y = 90;
		Host.Play(1);
		Assert.True(modes.hide_objects[0].activeSelf && modes.hide_objects[1].activeSelf);
		Assert.False(modes.hide_objects[2].activeSelf);
		Assert.Equal(2, modes.Camera_PIVOT_ENTITY.transform.localPosition.x);
		Assert.Equal(90, modes.Camera_PIVOT_ENTITY.transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void TouchesPanZoomAndTurn () {
		Camera view = MainCamera();
		view.gameObject.AddComponent<TouchCamera>();
		// The first frame records the touch, the second sees it 60 pixels further right; with
		// orthographicSize 5 over 600 pixels a pixel is 2 × 5 / 600 = 1/60 unit, so the view moves
		// 1 unit, against the finger, to x -1.
		Input.touches.Add(new Vector2(300, 300));
		Host.Play(1);
		Input.touches[0] = new Vector2(360, 300);
		Host.Play(1);
		Assert.Equal(-1, view.transform.position.x, 3);

		// Two touches 200 pixels apart across become 400 apart up and down: the doubled distance
		// halves orthographicSize from 5 to 2.5, and the quarter turn of the line between them
		// gives a z angle of 270, that is -90.
		Input.touches[0] = new Vector2(300, 300);
		Input.touches.Add(new Vector2(500, 300));
		Host.Play(1);
		Input.touches[0] = new Vector2(400, 100);
		Input.touches[1] = new Vector2(400, 500);
		Host.Play(1);
		Assert.Equal(2.5f, view.orthographicSize, 3);
		Assert.Equal(270, view.transform.localEulerAngles.z, 2);
	}

	[Fact]
	public void ParkingLayoutIsSpawnedAndTheCarPlaced () {
		// ID_LEVEL_PARKING 2 picks Level_Ograda[1]; only its clone appears, at its own x and z
		// with y 108 and a yaw of 90, the finish goes to the manager's position and the car to
		// StartPosCar's x and z at y 108.3.
		LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING = 2;
		LEVEL_PARKING_MANAGER manager = new GameObject("Manager").AddComponent<LEVEL_PARKING_MANAGER>();
		manager.transform.position = new Vector3(1, 2, 3);
		manager.Level_Ograda = new GameObject[] { new GameObject("Ograda1"), new GameObject("Ograda2") };
		manager.Level_Ograda[1].transform.position = new Vector3(5, 0, 7);
		manager.Cars = new GameObject("Car");
		manager.Finish = new GameObject("Finish");
		new GameObject("StartPosCar").transform.position = new Vector3(8, 0, 9);
		Host.Play(1);
		Transform layout = GameObject.Find("Ograda2(Clone)").transform;
		Assert.Equal(new Vector3(5, 108, 7), layout.position);
		Assert.Equal(90, layout.eulerAngles.y, 2);
		Assert.Null(GameObject.Find("Ograda1(Clone)"));
		Assert.Equal(new Vector3(1, 2, 3), manager.Finish.transform.position);
		Assert.Equal(new Vector3(8, 108.3f, 9), manager.Cars.transform.position);
	}

	[Fact]
	public void TouchingAFenceIsGameOver () {
		GameObject car = new GameObject("Car");
		car.AddComponent<Collide_parking>();
		// Only a collision with an object tagged Ograda ends the run; the untagged Tree does not.
		car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Tree") });
		Assert.Equal(0, PauseRCS.GameOver);
		GameObject fence = new GameObject("Fence");
		fence.tag = "Ograda";
		car.SendMessage("OnCollisionEnter", new Collision { gameObject = fence });
		Assert.Equal(1, PauseRCS.GameOver);
	}

	[Fact]
	public void ParkedCarInsideTheFinishCompletesTheLevel () {
		// At 1 m/s (3.6 km/h) inside TrigerFinish nothing finishes; at 0.02 m/s (0.072 km/h, once
		// a frame has updated Speed) only a trigger named TrigerFinish finishes the level and
		// hides Finish_object.
		GameObject car = Car(1);
		FinishTrigerParking parking = car.AddComponent<FinishTrigerParking>();
		parking.Finish_object = new GameObject("Finish_object");
		Host.Play(1);
		parking.gameObject.SendMessage("OnTriggerStay", Box("TrigerFinish"));
		Assert.Equal(0, PauseRCS.FinishLevel);
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0.02f);
		Host.Play(1);
		parking.gameObject.SendMessage("OnTriggerStay", Box("Other"));
		Assert.Equal(0, PauseRCS.FinishLevel);
		parking.gameObject.SendMessage("OnTriggerStay", Box("TrigerFinish"));
		Assert.Equal(1, PauseRCS.FinishLevel);
		Assert.False(parking.Finish_object.activeSelf);
	}

	[Fact]
	public void RainFollowsItsPivot () {
		posRain rain = new GameObject("Rain").AddComponent<posRain>();
		rain.Pivot = new GameObject("Pivot");
		rain.Pivot.transform.position = new Vector3(1, 2, 3);
		rain.Y = 10;
		// The rain sits Y above its pivot: (1, 2, 3) with Y 10 gives (1, 12, 3).
		Host.Play(1);
		Assert.Equal(new Vector3(1, 12, 3), rain.transform.position);
	}

	[Fact]
	public void ShadowStaysUnderTheCarWithItsHeading () {
		shadows shadow = new GameObject("Shadow").AddComponent<shadows>();
		shadow.entity = new GameObject("Car").transform;
		shadow.entity.position = new Vector3(3, 5, 4);
		shadow.entity.rotation = Quaternion.Euler(0, 30, 0);
		shadow.rotateX = 45;
		Host.Play(1);
		// The shadow keeps the car's x and z at a fixed height of -1.9, whatever the car's height
		// of 5, takes the car's yaw of 30 and tilts by rotateX, 45.
		Assert.Equal(new Vector3(3, -1.9f, 4), shadow.transform.position);
		Assert.Equal(30, shadow.transform.eulerAngles.y, 2);
		Assert.Equal(45, shadow.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void SpriteSpinsAtItsRate () {
		rotate_sprite sprite = new GameObject("Sprite").AddComponent<rotate_sprite>();
		sprite.Rotate_z = 45;
		// Rotate_z 45 over 50 frames, one second, ends at 45 degrees.
		Host.Play(50);
		Assert.Equal(45, sprite.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void FlashFadesAndGoes () {
		Light flash = new GameObject("Flash").AddComponent<Light>();
		flash.gameObject.AddComponent<Dest>();
		// After 50 frames (1 s) the intensity is 2 and the light still on; after 90 frames (1.8 s)
		// it is off but the object exists; after 210 frames (4.2 s) the implicit bool is false
		// because the object has been destroyed.
		Host.Play(50);
		Assert.Equal(2, flash.intensity, 3);
		Assert.True(flash.enabled);
		Host.Play(40);
		Assert.False(flash.enabled);
		Assert.True(flash);
		Host.Play(120);
		Assert.False(flash);
	}

	[Fact]
	public void CentreOfMassIsTheMarkerScaled () {
		CenterMass centre = new GameObject("Car").AddComponent<CenterMass>();
		centre.gameObject.AddComponent<Rigidbody>();
		centre.transform.localScale = new Vector3(2, 3, 4);
		centre.com = new GameObject("COM").transform;
		centre.com.localPosition = new Vector3(1, 1, -1);
		Host.Play(1);
		// The centre of mass is the marker's local position times the car's scale, component by
		// component: (1, 1, -1) × (2, 3, 4) = (2, 3, -4).
		Assert.Equal(new Vector3(2, 3, -4), centre.GetComponent<Rigidbody>().centerOfMass);
	}
}
