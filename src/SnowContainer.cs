/*
 * Collision handler that reacts to snow-plow handles by tag, but only while the "GameOver" pref
 * equals 123. Each handled branch sets that pref to 123456, so its outcome fires once. Handle_4
 * and Handle_5 end the level through the camera's GameOver, PlayArea and SteeringWheel components
 * and remove the handle's Rigidbody. Handle_1 either ends the level the same way or, at parking
 * place 15, resets the handles and gives control to truck 4 in reverse.
 */
using UnityEngine;

public class SnowContainer : MonoBehaviour {

	 void OnCollisionEnter(Collision other)
	{ 

		if (other.gameObject.tag == "Handle_4") {
			if( PlayerPrefs.GetInt("GameOver") == 123)
			{
				Debug.Log("ssssssssssss");
				GameObject MainCamera1=GameObject.Find("MainCamera");
				
				GameOver game=MainCamera1.GetComponent<GameOver>();
				game.gameover();
				
				MainCamera1.GetComponent<PlayArea>().levelUpValueSet();
				MainCamera1.GetComponent<SteeringWheel>().enabled=false;
				Destroy(other.gameObject.GetComponent<Rigidbody>());
				
				// At parking place 10 (10 - 1 == 9), this also enables the CarDriver on UserCar[4]
				// and removes this component, so later hits do nothing.
				if(PlayerPrefs.GetInt("ParkingPlace")-1==9)
				{
					PlayArea play=MainCamera1.GetComponent<PlayArea>();
					
					play.UserCar[4].GetComponent<CarDriver>().enabled=true;
					Destroy(GetComponent<SnowContainer>());
				}
				PlayerPrefs.SetInt("GameOver",123456);
				
			}
		}
		else if(other.gameObject.tag == "Handle_5")
		{
			if( PlayerPrefs.GetInt("GameOver") == 123)
			{	GameObject MainCamera1=GameObject.Find("MainCamera");
				
				GameOver game=MainCamera1.GetComponent<GameOver>();
				game.gameover();
			
				MainCamera1.GetComponent<PlayArea>().levelUpValueSet();
				MainCamera1.GetComponent<SteeringWheel>().enabled=false;
				Destroy(other.gameObject.GetComponent<Rigidbody>());
				PlayerPrefs.SetInt("GameOver",123456);
				
			}
		}
	else if(other.gameObject.tag == "Handle_1")
	{
			if( PlayerPrefs.GetInt("GameOver") == 123)
			{	
			// At parking place 15 the round goes on instead of ending. Handle_1 is put back,
			// Handle_5 is shown with its collider off, and the player takes over truck 4.
			if(PlayerPrefs.GetInt("ParkingPlace")==15)
			{
				Destroy(other.gameObject.GetComponent<Rigidbody>());
				other.gameObject.GetComponent<SnowPos>().Reset();
				Destroy(GetComponent<SnowContainer>());
				PlayerPrefs.SetInt("MySnowTruck",4);
				GameObject HA5=GameObject.FindGameObjectWithTag("Handle_5");
				HA5.GetComponent<MeshRenderer>().enabled=true;
				HA5.GetComponent<CapsuleCollider>().enabled=false;
				HA5.GetComponent<SnowPos>().Reset();
				
				GameObject MainCamera1=GameObject.Find("MainCamera");
				PlayArea play=MainCamera1.GetComponent<PlayArea>();

				play.Jscript.StartMethod();
				play.GetComponent<SteeringWheel>().StartMethod();
				play.GetComponent<EventTriggerSetUp>().StartMethod();

				// The UserCar index comes from the MySnowTruck pref, which was just written as 4.
				play.UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().enabled=true;

				play.Jscript.angle=0;
				play.AccB.enabled=true;
				play.SteeringB.enabled=true;
				play.BrakeB.enabled=true;

				play.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(false);
				play.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(false);
				play.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(false);
				play.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(false);
				// rev is set to 3 before ReverseCar runs on the same CarDriver, so that call sees
				// the new value.
				play.UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().rev=3;
				play.UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().ReverseCar();

			}
			else{
				GameObject MainCamera1=GameObject.Find("MainCamera");
				
				GameOver game=MainCamera1.GetComponent<GameOver>();
				game.gameover();
					
				
				MainCamera1.GetComponent<PlayArea>().levelUpValueSet();
				MainCamera1.GetComponent<SteeringWheel>().enabled=false;
				
				Destroy(other.gameObject.GetComponent<Rigidbody>());
			}
				// Runs on both the parking-place-15 path and the game-over path, so Handle_1 is
				// handled once while the pref holds 123.
				PlayerPrefs.SetInt("GameOver",123456);
			
			}
		}
	}
}
