using UnityEngine;

/// <summary>
/// The game's sound on "forSound": menu and play-area music, the button click, the trucks' engine
/// loop and the car's engine, whose pitch follows the current speed.
/// </summary>
public class BGSound : MonoBehaviour
{
	public AudioSource BGMusic;
	public AudioSource PlayAreaMusic;
	public AudioSource ButtonClick;
	public AudioSource CarEngine;
	/// <summary>
	/// The car's own engine, for truck index 5 (levels 6 and 13).
	/// </summary>
	public AudioSource CarEngineSound;

	public int CurentSpeed;
	public int MAXSPEED = 300;
	public bool IsACCELARATING;

	/// <summary>
	/// Pitch 1 at rest, rising with the share of top speed; the car's engine rises only while the
	/// accelerator is held.
	/// </summary>
	void Update ()
	{
		float pitch = 1f + (float)CurentSpeed / MAXSPEED;
		CarEngine.pitch = pitch;
		CarEngineSound.pitch = IsACCELARATING ? pitch : 1f;
	}
	public void bgPlay()
	{
		BGMusic.Play ();
	}
	public void bgStop()
	{
		BGMusic.Stop ();
	}
	public void playAreaStop()
	{
		PlayAreaMusic.Stop ();
	}
	public void BTEffect()
	{
		ButtonClick.Play ();
	}
	public void CarEnginePlay()
	{
		CarEngine.Play ();
	}
	public void CarEngineStop()
	{
		CarEngine.Stop ();
	}
	public void StartCarEngineSound()
	{
		CarEngineSound.Play ();
	}
	public void StopCarEngineSound()
	{
		CarEngineSound.Stop ();
	}
}
