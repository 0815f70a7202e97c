/*
 * Plays songs picked at random from this object's AudioSource, steered by static flags that any
 * code can set. Play_radio 1 pauses playback and swaps the on/off buttons, and any value of 2 or
 * more is reset to 0. At 0, a new random clip starts whenever the source is not playing.
 * pause_music 0 mutes the source. Next_radio_tracks 1 switches to another random clip only while
 * one is playing, and then clears itself.
 */
using UnityEngine;

public class MusicManagerS : MonoBehaviour {
	
	public AudioClip[] songs;
	int curentsongs;
	public static int Play_radio = 0;
	
	public static GameObject play_radio_mms;
	
	public static int Next_radio_tracks = 0;
	
	
	public static int pause_music;
	
	public GameObject On_radio_but;
	public GameObject Off_radio_but;


	void Start () {

		Play_radio = 0;
		pause_music = 1;
		
	}
	
	
	
	
	void Update () {

	
		if (Next_radio_tracks == 1) {
			
			if (audio.isPlaying == true) {
				

					curentsongs += 1;
					
					if (curentsongs >= songs.Length) {
						
						curentsongs = 0;
						
					}
					
					
					
					audio.clip = songs[Random.Range(0, songs.Length)];
					audio.Play();
					
					Next_radio_tracks = 0;
				}
				

		}
	
	
	
		if (Input.GetKeyUp(KeyCode.T)) {
			

			if (audio.isPlaying == true) {
				
				
				curentsongs -= 1;
				
				if (curentsongs >= songs.Length) {
					
					curentsongs = 0;
					
				}
				
				
				
				audio.clip = songs[Random.Range(0, songs.Length)];
				audio.Play();
				
				
				
			}
			
			
		}
		
		// This check runs before the Play_radio 1 and 0 blocks. A value of 2 is reset here, and
		// playback can restart in the same Update.
		if (Play_radio >= 2) {
			
			Play_radio = 0;
			
			On_radio_but.SetActive(true);
			Off_radio_but.SetActive(false);
			
		}
		
		
		
	if (Play_radio == 1) {
			
			audio.Pause();
			
			On_radio_but.SetActive(false);
			Off_radio_but.SetActive(true);
			
	}

		
		
		if (pause_music == 0) {
			
			audio.mute = true;
			
			
		}else{
			
			audio.mute = false;
			
		}
		
		
		if (Play_radio == 0) {
			
			if (audio.isPlaying == false) {
				
				
				curentsongs += 1;
				
				if (curentsongs >= songs.Length) {
					
					curentsongs = 0;
					
				}
				
				
				
				audio.clip = songs[Random.Range(0, songs.Length)];
				audio.Play();
				
				
			}
			
			
		}
		

		
		

		
		
	}
	
}
