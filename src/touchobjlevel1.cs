/*
 * When a collider tagged Snow enters this trigger, the script swaps a material's texture and
 * shader. It hides the snow and the hole and shows the object tagged TakeSnow. After one second it
 * starts the driving scripts and places and reverses car 6. Start restores the original texture
 * and Standard shader and hides that object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class touchobjlevel1 : MonoBehaviour
{
			public Material holee;
			public Texture aa;
			public Texture abcoriganal;
		
		
	// Use this for initialization
	void Start ()
	{

				holee.mainTexture = abcoriganal;
		
		 holee.shader=Shader.Find("Standard");
		
		// Requires an object tagged TakeSnow in the scene, or the next line throws.
		GameObject SnowTruck = GameObject.FindGameObjectWithTag ("TakeSnow");
		SnowTruck.gameObject.GetComponent<MeshRenderer> ().enabled = false;
		}


	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Snow") {

		


				// Hides the first object found with tag Snow, which need not be the collider that
				// entered.
				GameObject nosnow = GameObject.FindGameObjectWithTag ("Snow");
				nosnow.GetComponent<MeshRenderer> ().enabled = false;

				 
				
				holee.mainTexture = aa;
		
				 holee.shader=Shader.Find("Unlit/Texture");
			
			
			
				GameObject holey = GameObject.FindGameObjectWithTag ("hole");
				holey.gameObject.GetComponent<MeshRenderer> ().enabled = false;
				holey.gameObject.GetComponent<BoxCollider> ().enabled = false;

				GameObject SnowTruck = GameObject.FindGameObjectWithTag ("TakeSnow");
				SnowTruck.gameObject.GetComponent<MeshRenderer> ().enabled = true;

				// Started by name, so the string must match the coroutine method.
				StartCoroutine ("StartRoller");
		}
	
	}
	
	IEnumerator StartRoller()
	{
		
		yield return new WaitForSeconds(1f);
				// Stores index 6 and reads it back below, so UserCar needs at least seven entries.
				PlayerPrefs.SetInt ("MySnowTruck", 6);
				GameObject go = GameObject.Find ("MainCamera");
				PlayArea center = go.GetComponent<PlayArea> ();
		
				center.Jscript.StartMethod ();
		
				center.GetComponent<SteeringWheel> ().StartMethod ();
		
				center.GetComponent<EventTriggerSetUp> ().StartMethod ();
		
		
		
				// Places that car at a fixed spot facing 250 degrees, then sets rev to 3 before
				// calling ReverseCar.
				center.UserCar [ PlayerPrefs.GetInt ("MySnowTruck")].transform.position = new Vector3 (-0.668f, -3.597f, 30.098f);
		
				center.UserCar [ PlayerPrefs.GetInt ("MySnowTruck")].transform.rotation = Quaternion.Euler (0f, 250f, 0f);
				center.UserCar [ PlayerPrefs.GetInt ("MySnowTruck")].GetComponent<CarDriver> ().rev = 3;
				center.UserCar [ PlayerPrefs.GetInt ("MySnowTruck")].GetComponent<CarDriver> ().ReverseCar ();
	}
	
	
	
	
}
