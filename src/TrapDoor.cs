/*
 * Opens by destroying its child at index lockChildNumber when PushButtonTrigger calls activate.
 */
using UnityEngine;
[System.Serializable]
public class TrapDoor : MonoBehaviour {

	
	public int lockChildNumber = 4;

	// Use this for initialization
	void Start () {
	
	}
	

	
	public void activate(){
		Destroy(transform.GetChild(lockChildNumber).gameObject);
		
	}
}
