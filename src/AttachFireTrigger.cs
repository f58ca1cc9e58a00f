/*
 * When this object hits an EmeraldAi-tagged object, Fire is parented to that object and its
 * Rigidbody physics is frozen, so Fire moves with it.
 */
using UnityEngine;

public class AttachFireTrigger : MonoBehaviour {

	public GameObject Fire;
	void Start () {
	
	}

	void OnCollisionEnter(Collision collision)
	{
		
		if (collision.gameObject.tag == "EmeraldAi") {

			Fire.transform.parent = collision.transform;
			Fire.GetComponent<Rigidbody>().isKinematic = true;
			Fire.GetComponent<Rigidbody>().useGravity = false;

		}
	}
	
}
