/*
 * Checks the menu scripts: ChangePanel's panel swap, level buttons that lock or open against saved
 * money and progress, the garage's car choice and the camera-mode button. Helpers build each
 * button or garage from bare GameObjects with the fields its script reads, including a pair of
 * sprites where index 0 shows open and 1 closed. Host.Play then runs frames, and the tests read
 * sprites, PlayerPrefs keys, Application.levelAsked and the scripts' statics. Progress saved in
 * one scene reaches the next through PlayerPrefs across Host.NewScene, as the parking and garage
 * tests show.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest {

	/// <summary>
	/// TextMoneyLV is the price object, shown only while the level is closed, and Clip_Close is the
	/// sound played when a closed level is picked.
	/// </summary>
	static SELECT_LEVEL LevelButton (int id, int price) {
		SELECT_LEVEL button = new GameObject("Level" + id).AddComponent<SELECT_LEVEL>();
		button.ID = id;
		button.Open_amount_money = price;
		button.TextMoneyLV = new GameObject("Price");
		button.ImageLevel = button.gameObject.AddComponent<Image>();
		button.SpriteLevel = new Sprite[] { new Sprite(), new Sprite() };
		button.Clip_Close = new AudioClip { length = 1 };
		return button;
	}

	/// <summary>
	/// money_panel is hidden once an open parking level is selected.
	/// </summary>
	static SELECT_LEVEL_PARKING ParkingButton (int id) {
		SELECT_LEVEL_PARKING button = new GameObject("Parking" + id).AddComponent<SELECT_LEVEL_PARKING>();
		button.ID = id;
		button.money_panel = new GameObject("MoneyPanel");
		button.ImageLevel = button.gameObject.AddComponent<Image>();
		button.SpriteLevel = new Sprite[] { new Sprite(), new Sprite() };
		button.Clip_Close = new AudioClip { length = 1 };
		return button;
	}

	[Fact]
	public void StartAndMainPanelsSwapAfterTheHideClip () {
		ChangePanel menu = new GameObject("Menu").AddComponent<ChangePanel>();
		menu.PanelStart = DeliveryLevel.Panel("PanelStart");
		menu.MainPanel = DeliveryLevel.Panel("MainPanel");
		Host.Play(1);
		Assert.True(menu.PanelStart.gameObject.activeSelf);
		Assert.False(menu.MainPanel.gameObject.activeSelf);

		// The start panel stops blocking raycasts at once and plays Hide_Panel; after 20 frames
		// the main panel is still hidden, by 30 it has replaced the start panel and plays
		// Show_Panel.
		menu.Select_Panel_MainPanel();
		Assert.False(menu.PanelStart.blocksRaycasts);
		Assert.True(menu.PanelStart.GetComponent<Animation>().IsPlaying("Hide_Panel"));
		Host.Play(20);
		Assert.False(menu.MainPanel.gameObject.activeSelf);
		Host.Play(10);
		Assert.False(menu.PanelStart.gameObject.activeSelf);
		Assert.True(menu.MainPanel.gameObject.activeSelf);
		Assert.True(menu.MainPanel.GetComponent<Animation>().IsPlaying("Show_Panel"));

		// Going back takes the same 30 frames and gives the start panel its raycasts again.
		menu.Select_Panel_PANELStart();
		Host.Play(30);
		Assert.True(menu.PanelStart.gameObject.activeSelf);
		Assert.True(menu.PanelStart.blocksRaycasts);
		Assert.False(menu.MainPanel.gameObject.activeSelf);
	}

	[Fact]
	public void DeliveryLevelOpensOnceTheMoneyIsSavedAndLoads () {
		MainCamera();
		PlayerPrefs.SetInt("Moneyall", 500);
		// A balance equal to the 500 price is enough: at start LEVEL3 is written as 0 and the open
		// sprite shown.
		SELECT_LEVEL button = LevelButton(3, 500);
		Host.Play(1);
		Assert.Equal(0, PlayerPrefs.GetInt("LEVEL3", 1));
		Assert.Same(button.SpriteLevel[0], button.ImageLevel.sprite);
		Assert.False(button.TextMoneyLV.activeSelf);

		// An open level asks for the scene numbered by its ID and sets Menu_TDN.LOADING_SCREEN to
		// 1.
		button.SELECT_LEVELS();
		Assert.Equal(3, Application.levelAsked);
		Assert.Equal(1, Menu_TDN.LOADING_SCREEN);
	}

	[Fact]
	public void ClosedLevelsPlayTheCloseClipAndParkingLevelOneIsAlwaysOpen () {
		MainCamera();
		// 499 is one short of the price, so level 3 stays closed; LEVEL_PARKING1 is saved as 1,
		// yet parking button 1 still comes out open.
		PlayerPrefs.SetInt("Moneyall", 499);
		PlayerPrefs.SetInt("LEVEL_PARKING1", 1);
		SELECT_LEVEL level = LevelButton(3, 500);
		SELECT_LEVEL_PARKING parking = ParkingButton(1);
		Host.Play(1);
		Assert.Same(level.SpriteLevel[1], level.ImageLevel.sprite);
		Assert.True(level.TextMoneyLV.activeSelf);
		level.SELECT_LEVELS();
		Assert.Null(Application.levelAsked);
		Assert.Same(level.Clip_Close, OneShot());

		Assert.Equal(0, parking.CLOSED);
		Assert.Same(parking.SpriteLevel[0], parking.ImageLevel.sprite);
	}

	[Fact]
	public void ParkingLevelTwoOpensOnlyAfterLevelOneIsCompleted () {
		MainCamera();
		SELECT_LEVEL_PARKING button = ParkingButton(2);
		Host.Play(1);
		Assert.Equal(1, button.CLOSED);
		Assert.Same(button.SpriteLevel[1], button.ImageLevel.sprite);
		button.SELECT_LEVELS_PARKING();
		Assert.Null(Application.levelAsked);
		Assert.Same(button.Clip_Close, OneShot());

		// A bare PauseRCS needs only a LoadingScreen here; saving parking level 1 unlocks level 2
		// in PlayerPrefs.
		PauseRCS level = new GameObject("Level").AddComponent<PauseRCS>();
		level.LoadingScreen = DeliveryLevel.Panel("LoadingScreen");
		LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING = 1;
		level.SaveLEVEL_PARKING();

		// A fresh scene keeps PlayerPrefs, so the rebuilt button reads the unlock.
		Host.NewScene();
		MainCamera();
		button = ParkingButton(2);
		Host.Play(1);
		Assert.Equal(0, button.CLOSED);
		// Parking levels load the scene named ParkingMode and pass the chosen ID through
		// LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING.
		button.SELECT_LEVELS_PARKING();
		Assert.Equal("ParkingMode", Application.levelAsked);
		Assert.Equal(2, LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING);
		Assert.False(button.money_panel.activeSelf);
	}

	[Fact]
	public void OlderLevelButtonSetsTheMenusGameId () {
		SelectLevel open = new GameObject("Open").AddComponent<SelectLevel>();
		open.ID = 4;
		open.Obj = open.gameObject.AddComponent<Image>();
		open.ObjS = new Sprite[] { new Sprite(), new Sprite() };
		SelectLevel closed = new GameObject("Closed").AddComponent<SelectLevel>();
		closed.ID = 5;
		closed.Obj = closed.gameObject.AddComponent<Image>();
		closed.ObjS = open.ObjS;
		// ID 4 has no saved key and shows ObjS[0]; LEVEL5 at 1 makes ID 5 show ObjS[1].
		PlayerPrefs.SetInt("LEVEL5", 1);
		Host.Play(1);
		Assert.Same(open.ObjS[0], open.Obj.sprite);
		Assert.Same(open.ObjS[1], closed.Obj.sprite);

		// The closed button asks for nothing; the open one asks for scene 4 but sets GAME_ID to 5,
		// one above its ID.
		closed.SELECT_LEVEL();
		Assert.Null(Application.levelAsked);
		open.SELECT_LEVEL();
		Assert.Equal(5, Menu_TDN.GAME_ID);
		Assert.Equal(4, Application.levelAsked);
	}

	static Garage_Scr Garage () {
		Garage_Scr garage = new GameObject("Garage").AddComponent<Garage_Scr>();
		garage.Cars_Model = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			garage.Cars_Model[i] = new GameObject("Car" + i);
		}
		return garage;
	}

	[Fact]
	public void GarageShowsTheChosenCarAndKeepsIt () {
		Garage_Scr garage = Garage();
		Host.Play(1);
		// Next, next, prev leaves the choice at car 1, but car 0 is still shown after 18 frames
		// and swapped out on the 19th.
		garage.NEXT_CAR();
		garage.NEXT_CAR();
		garage.PREV_CAR();
		Host.Play(18);
		Assert.True(garage.Cars_Model[0].activeSelf);
		Host.Play(1);
		Assert.False(garage.Cars_Model[0].activeSelf);
		Assert.True(garage.Cars_Model[1].activeSelf);
		Assert.False(garage.Cars_Model[2].activeSelf);
		// After Select_car is forced back to 0 and the scene rebuilt, 20 frames of start restore
		// it to 1 and show car 1.
		garage.SelectCarsModel();

		Garage_Scr.Select_car = 0;
		Host.NewScene();
		garage = Garage();
		Host.Play(20);
		Assert.Equal(1, Garage_Scr.Select_car);
		Assert.True(garage.Cars_Model[1].activeSelf);
		garage.BACK_MENU();
		Assert.Equal(0, Application.levelAsked);
	}

	[Fact]
	public void CarsWrapAtFourAndCameraModesAtTwelve () {
		Garage_Scr garage = Garage();
		Host.Play(1);
		// Prev from 0 wraps to 3, and next from 3 wraps to 0.
		garage.PREV_CAR();
		Host.Play(1);
		Assert.Equal(3, Garage_Scr.Select_car);
		garage.NEXT_CAR();
		Host.Play(1);
		Assert.Equal(0, Garage_Scr.Select_car);

		// Each Click takes two frames; after twelve of them on the button CAMERA_MODE1 is back at
		// 0.
		CameraButton();
		Host.Play(1);
		for (int i = 0; i < 12; i++) {
			Click(400, 300);
		}
		Assert.Equal(0, MODE_CAMERA.CAMERA_MODE1);
	}
}
