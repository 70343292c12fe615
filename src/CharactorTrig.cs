/*
 * When an object tagged Target enters this trigger, closes the door, hides that object and four
 * eye meshes, disables its CharacterController, and hands control to the player's car by enabling
 * its controller and physics.
 */
using UnityEngine;

public class CharactorTrig : MonoBehaviour {
	public GameObject Door;
	public GameObject player;
	public GameObject destination;
	public GameObject eye1, eye2, eye3, eye4;


	void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "Target") {
			
			print ("Target hit");
			Door.GetComponent<Animator> ().CrossFade ("DoorClose", 1.0f);
			collision.gameObject.GetComponentInChildren<SkinnedMeshRenderer> ().enabled = false;
			collision.gameObject.GetComponentInChildren<MeshRenderer> ().enabled = false;
			collision.gameObject.GetComponent<CharacterController> ().enabled = false;
			eye1.GetComponent<MeshRenderer> ().enabled = false;
			eye2.GetComponent<MeshRenderer> ().enabled = false;
			eye3.GetComponent<MeshRenderer> ().enabled = false;
			eye4.GetComponent<MeshRenderer> ().enabled = false;
			player.GetComponent <RCC_CarControllerV3> ().enabled = true;
			// Turning off isKinematic lets forces move the car's Rigidbody.
			player.GetComponent <Rigidbody> ().isKinematic = false;
			destination.SetActive (true);
		}
	}
}
