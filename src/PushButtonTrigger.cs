/*
 * A button that, once anything collides with it, eases toward one unit below its start over about
 * half a second and, on passing 0.98 below, opens the linked TrapDoor.
 */
using UnityEngine;
[System.Serializable]
public class PushButtonTrigger : MonoBehaviour {

	//objeye üstünde bastıktan sonra tr
	public Transform affectedObject;

	public bool isThereObject;
	public bool isOpened = true;
    public float initialY;

	public float vel;

	void Start () {
		initialY = transform.position.y;
	}
	
	void Update () {

		if(isThereObject){
			float newY = Mathf.SmoothDamp(transform.position.y,initialY-1,ref vel,0.5f);
			transform.position = new Vector3 (transform.position.x,newY,transform.position.z);
		}
		// isOpened makes activate run only once.
		if(transform.position.y < initialY - 0.98f && isOpened){
			Debug.Log("Acil susam");
			isOpened = false;
			affectedObject.gameObject.GetComponent<TrapDoor>().activate();
		}
			
	}

	void OnCollisionEnter2D(Collision2D obj){
		isThereObject = true;
		Debug.Log("enter");
	}
}
