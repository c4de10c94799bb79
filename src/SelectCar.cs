/*
 * Menu screen controller. Awake seeds and restores the music state from PlayerPrefs, then starts a
 * coroutine that shows an ad after a short delay. Each button plays a click sound before it loads
 * the "Loading" scene, quits, or calls the more-games or rate link on the "Add" object. Music
 * state is kept in the keys "sound1", "allSound" and "soundImage".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SelectCar : MonoBehaviour {
	public RawImage MusicOnOff;
	public  Texture[] MusicT;
	void Awake () {
		// Sets the time scale back to normal speed in case an earlier scene changed it.
		Time.timeScale=1.0f;
		int FCheck = PlayerPrefs.GetInt ("FCheck");

		// On first launch the key is unset and reads 0. musicOnOff sees sound1 as 0, stops the
		// music and writes 1 to all three keys. The next lines set sound1 and soundImage back to
		// 0, so VolumeONOFF below plays the music and shows MusicT[1].
		if (FCheck == 0) {
			musicOnOff ();

			PlayerPrefs.SetInt ("FCheck", 50);

				PlayerPrefs.SetInt ("sound1", 0);
				PlayerPrefs.SetInt ("soundImage", 0);
		}
		int allSound = PlayerPrefs.GetInt ("allSound");
		if (allSound == 1) {
			VolumeONOFF ();
		}

			StartCoroutine("DisplayAdds");

	}
	IEnumerator DisplayAdds()
	{
		// Waits 0.1 seconds after Awake before looking up the "Add" object and showing the ad.
		yield return new WaitForSeconds (0.1f);

		GameObject go1=GameObject.Find("Add");
		GoogleMobileAdsDemoScript add=go1.GetComponent<GoogleMobileAdsDemoScript>();
		add.showB();
	}
	void Update () {
		
	}
	void ClickSound()
	{
		int sound=PlayerPrefs.GetInt("sound1");
		// A sound1 value of 1 means musicOnOff switched sound off, which also mutes this button
		// click effect.
		if (sound!=1) {
			GameObject go = GameObject.Find ("forSound");
			BGSound bg=go.GetComponent<BGSound>();
			bg.BTEffect();
		}

	}
	public void moregameclick()
	{
		ClickSound ();
		GameObject go1=GameObject.Find("Add");
		
		GoogleMobileAdsDemoScript add=go1.GetComponent<GoogleMobileAdsDemoScript>();
		add.MoreGamesLink ();
	}
	public void Play()
	{
		ClickSound ();
		Application.LoadLevel ("Loading");

	}
	public void Exit()
	{
		ClickSound ();
		Application.Quit();
	}
	public void rateusclick()
	{
		ClickSound ();
		GameObject go1=GameObject.Find("Add");
		
		GoogleMobileAdsDemoScript add=go1.GetComponent<GoogleMobileAdsDemoScript>();

		add.RateUsLink ();
	}
	public void musicOnOff()
	{
		ClickSound ();
		int sound1=PlayerPrefs.GetInt("sound1");
		// A sound1 value of 0 means sound is on, so this branch turns it off. Both branches write
		// allSound as 1, so Awake reapplies the stored state on every later load.
		if(sound1==0) {

			GameObject go = GameObject.Find ("forSound");
			BGSound bg=go.GetComponent<BGSound>();
			bg.bgStop();
			bg.playAreaStop();
			MusicOnOff.texture=MusicT[0];
			PlayerPrefs.SetInt("sound1",1);
			PlayerPrefs.SetInt("allSound",1);
			PlayerPrefs.SetInt("soundImage", 1);
		} else {
			GameObject go = GameObject.Find ("forSound");
			BGSound bg=go.GetComponent<BGSound>();
			bg.bgPlay();
			bg.playAreaStop();
			MusicOnOff.texture=MusicT[1];
			PlayerPrefs.SetInt("sound1",0);
			PlayerPrefs.SetInt("allSound",1);
			PlayerPrefs.SetInt("soundImage", 0);
		}
	}
	public void VolumeONOFF()
	{
		int sound=PlayerPrefs.GetInt("soundImage");
		// Only reads soundImage and writes no prefs. A value of 1 stops the music and shows
		// MusicT[0]; any other value plays it and shows MusicT[1].
		if (sound!=1) {

			GameObject go = GameObject.Find ("forSound");
			BGSound bg=go.GetComponent<BGSound>();
			bg.bgPlay();
			bg.playAreaStop();
			MusicOnOff.texture=MusicT[1];
		} else {

			GameObject go = GameObject.Find ("forSound");
			BGSound bg=go.GetComponent<BGSound>();
			bg.bgStop();
			bg.playAreaStop();
			MusicOnOff.texture=MusicT[0];
		}
	}
	public void polllll()
	{
		Application.OpenURL ("http://privacy.example/privacy_policy.php");
	}
}
