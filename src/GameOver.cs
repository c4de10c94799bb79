using UnityEngine;

/// <summary>
/// Ends a round on MainCamera: the completed panel with the stars and best time saved, or the
/// failed flow when the current truck rolls over.
/// </summary>
public class GameOver : MonoBehaviour
{
	public int starscore;
	int startTime;

	/// <summary>
	/// Called by Levels() once TimeS is set: the round's starting time.
	/// </summary>
	public void StartM()
	{
		startTime = GetComponent<PlayArea> ().TimeS;
	}
	/// <summary>
	/// The level in "ParkingPlace" is finished: 3 stars when ScoreL reaches starscore, 2 at half of
	/// it, else 1, and the seconds taken; a better saved result stays.
	/// </summary>
	public void gameover()
	{
		PlayArea play = GetComponent<PlayArea> ();
		play.StopCoroutine ("GoTimer");
		BGSound sn = GameObject.Find ("forSound").GetComponent<BGSound> ();
		sn.CarEngineStop ();
		sn.StopCarEngineSound ();
		play.PlayAreaMenu.enabled = false;
		play.LevelCompleted.enabled = true;

		int level = PlayerPrefs.GetInt ("ParkingPlace");
		int stars = 1;
		if (play.ScoreL >= starscore) {
			stars = 3;
		} else if (play.ScoreL >= starscore / 2) {
			stars = 2;
		}
		if (stars > PlayerPrefs.GetInt ("StarScore" + level)) {
			PlayerPrefs.SetInt ("StarScore" + level, stars);
		}
		int taken = startTime - play.TimeS;
		int lowest = PlayerPrefs.GetInt ("LowestTime" + level);
		if (lowest == 0 || taken < lowest) {
			PlayerPrefs.SetInt ("LowestTime" + level, taken);
		}
	}
	/// <summary>
	/// While a round runs, a truck whose up axis points downward has rolled over: the round ends
	/// and PlayArea's crash flow starts.
	/// </summary>
	void Update ()
	{
		PlayArea play = GetComponent<PlayArea> ();
		if (PlayerPrefs.GetInt ("GameOver") == 123 && play.UserCar [PlayerPrefs.GetInt ("MySnowTruck")].transform.up.y < 0) {
			PlayerPrefs.SetInt ("GameOver", 123456);
			play.StartCoroutine ("Crashed");
		}
	}
}
