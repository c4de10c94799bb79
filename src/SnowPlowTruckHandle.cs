/*
 * Trigger handler on a truck handle that reveals handle meshes as snow objects are touched, and
 * frees Handle_1 for physics. Touching Snow1 through Snow6 hides that snow's mesh and shows
 * Handle_4, Handle_3 or Handle_1. The Handle_4 and Handle_3 cases also turn the camera to the
 * front through CameraFront. Touching Cube1, Handle_5 or the object named "hole (11)" enables
 * Handle_1's collider, adds a Rigidbody and unparents it so it moves under physics.
 */
using UnityEngine;

public class SnowPlowTruckHandle : MonoBehaviour {
	
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Plain "Snow" is matched first so that it does nothing and none of the later cases run
		// for it.
		if(other.gameObject.tag=="Snow")
		{
		}
		else if(other.gameObject.tag=="Snow1")
		{	other.gameObject.GetComponent<MeshRenderer>().enabled=false;

			GameObject HA4=GameObject.FindGameObjectWithTag("Handle_4");
			HA4.GetComponent<MeshRenderer>().enabled=true;
			CameraFront();
		}
		else if(other.gameObject.tag=="Snow2")
		{
			other.gameObject.GetComponent<MeshRenderer>().enabled=false;
			GameObject HA3=GameObject.FindGameObjectWithTag("Handle_3");
			HA3.GetComponent<MeshRenderer>().enabled=true;
			CameraFront();

		}else if(other.gameObject.tag=="Snow3")
		{
			other.gameObject.GetComponent<MeshRenderer>().enabled=false;
			GameObject HA4=GameObject.FindGameObjectWithTag("Handle_4");
			HA4.GetComponent<MeshRenderer>().enabled=true;
			CameraFront();
		}
		
		else if(other.gameObject.tag=="Snow4")
		{
			other.gameObject.GetComponent<MeshRenderer>().enabled=false;
			GameObject HA1=GameObject.FindGameObjectWithTag("Handle_1");
			HA1.GetComponent<MeshRenderer>().enabled=true;
		}
		else if(other.gameObject.tag=="Snow5")
		{
			other.gameObject.GetComponent<MeshRenderer>().enabled=false;
			GameObject HA1=GameObject.FindGameObjectWithTag("Handle_1");
			HA1.GetComponent<MeshRenderer>().enabled=true;
		}
		else if(other.gameObject.tag=="Snow6")
		{
			other.gameObject.GetComponent<MeshRenderer>().enabled=false;
			GameObject HA4=GameObject.FindGameObjectWithTag("Handle_4");
			HA4.GetComponent<MeshRenderer>().enabled=true;
			CameraFront();
		}
		else if(other.gameObject.tag=="Cube1")
		{
			GameObject HA1=GameObject.FindGameObjectWithTag("Handle_1");
			HA1.GetComponent<CapsuleCollider>().enabled=true;
			// SnowPos.Reset on the handle later removes this Rigidbody and reattaches the handle
			// to its saved parent.
			HA1.AddComponent<Rigidbody>();
			HA1.gameObject.transform.parent=null;


		}
		else if(other.gameObject.tag=="Handle_5")
		{
			GameObject HA1=GameObject.FindGameObjectWithTag("Handle_1");
			HA1.GetComponent<CapsuleCollider>().enabled=true;
			HA1.AddComponent<Rigidbody>();
			HA1.gameObject.transform.parent=null;
			
		}
		else if(other.gameObject.name=="hole (11)")
		{
			GameObject HA1=GameObject.FindGameObjectWithTag("Handle_1");
			HA1.GetComponent<CapsuleCollider>().enabled=true;
			HA1.AddComponent<Rigidbody>();
			HA1.gameObject.transform.parent=null;

		}
	}
	void CameraFront()
	{
		GameObject MainCamera1=GameObject.Find("MainCamera");
		
		PlayArea play=MainCamera1.GetComponent<PlayArea>();
		
		// Writes to the Jscript held by the camera's PlayArea. SnowContainer sets the same angle
		// to 0 when a truck is taken over.
		play.Jscript.angle=0;

	}
}
