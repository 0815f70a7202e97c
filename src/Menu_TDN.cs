using UnityEngine;

/// <summary>
/// The main menu. Its statics carry the settings and the menu's state between scenes, and are the
/// defaults the levels use where nothing is saved.
/// </summary>
public class Menu_TDN : MonoBehaviour {
public static int Money_all;
public static int QUALITY;
public static int Light_Reflect = 1;
public static int QUALITY_TextureSize;
public static int Perevod_numers;
public static int SHADOWS = 1;
public static int GrassGet = 1;
public static int MelkieObjGet = 1;
public static int POST_EFFECTS_ON = 1;
public static float AudioSound_Volume = 1;
public static int Money_panels_on;
public static int PANEL_SHOW_DOSTAVKA_SESON1;
public static int PANEL_SHOW_PARKING_SESON1;
public static int HidePanel;
public static int LOADING_SCREEN;
public static int GAME_ID;
}
