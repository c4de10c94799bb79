/*
 * Start puts the original texture back on the shared holee material. Entering a trigger tagged
 * "hole" swaps in the abc texture with an unlit shader and may stop one snow plow.
 */
using UnityEngine;

public class collidehole : MonoBehaviour
{
	public Material holee;
	public Texture  abc;
	public Texture  abcoriganal;
	void Start ()
	{
		popStart ();

	}
	void OnTriggerEnter (Collider other)
	{ 

		
		if (other.gameObject.tag == "hole") {

			Debug.Log("texture change");
			
			// holee is a Material field, so the texture change shows on every renderer that uses
			// this material.
			holee.mainTexture=abc;
			holee.shader=Shader.Find("Unlit/Texture");
			// ParkingPlace picks which plow gets over(): 7 picks Snow_Plow_5, 2 or 4 picks
			// Snow_Plow_3, 9 or 14 picks Snow_Plow_4, and 11 picks Snow_Plow_2. Any other value
			// changes only the material.
			if(PlayerPrefs.GetInt("ParkingPlace")==7){
				GameObject Snow5=GameObject.Find ("Snow_Plow_5");
				CarDriver car4 =Snow5.GetComponent<CarDriver>(); 
				car4.over();
			}
			else if(PlayerPrefs.GetInt("ParkingPlace")==2 || PlayerPrefs.GetInt("ParkingPlace")==4){
				GameObject Container2=GameObject.Find ("Snow_Plow_3");
				CarDriver car2 =Container2.GetComponent<CarDriver>(); 
				car2.over();
			}
			else if(PlayerPrefs.GetInt("ParkingPlace")==9 || PlayerPrefs.GetInt("ParkingPlace")==14){
				GameObject Container3=GameObject.Find ("Snow_Plow_4");
				CarDriver car3 =Container3.GetComponent<CarDriver>(); 
				car3.over();
			}
			else if(PlayerPrefs.GetInt("ParkingPlace")==11){
				GameObject Container1=GameObject.Find ("Snow_Plow_2");
				CarDriver car1 =Container1.GetComponent<CarDriver>(); 
				car1.over();
			}
		}
		
		
	}
	public void popStart()
	{
		holee.mainTexture=abcoriganal;
	}
}
