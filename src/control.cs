/*
 * Moves the player. Jump adds an upward force only while jumpClear is set. Horizontal input shifts
 * the local position directly. Falling is sped up each frame. Landing on named colliders re-arms
 * jumping.
 */
using UnityEngine;
[System.Serializable]
public class control : MonoBehaviour {


	public bool jumpClear;
	public float jumpTimer;

	void Start () {
		
	}


	void Update () {
		if(Input.GetButtonDown("Jump") && jumpClear){
			// jump
			transform.rigidbody2D.AddForce(Vector2.up * 500);
			jumpClear = false;
			// animasyon
			transform.animation.Play("JumpAnim");
		}
		// which direction to adventure
		if(Input.GetAxis("Horizontal") != 0)
		{
			// Movement is per frame, not scaled by deltaTime: full axis input shifts 0.2 units
			// each frame.
			transform.localPosition= new Vector3 (transform.localPosition.x + Input.GetAxis("Horizontal") * 0.2f,
			                                      transform.localPosition.y,
			                                      transform.localPosition.z);
			if(transform.animation.isPlaying)
				transform.animation.Play("JumpAnim");
		}
		// ne kadar aşağı		
		if(transform.rigidbody2D.velocity.y < 0)
		{
			// Adds 0.5 to downward speed every frame while falling, on top of gravity.
			transform.rigidbody2D.velocity = new Vector2(transform.rigidbody2D.velocity.x, transform.rigidbody2D.velocity.y- 0.5f);
			
		}
		
		// jumpTimer counts seconds since the last re-arm; surfaces other than Platform re-arm only
		// after more than one second.
		jumpTimer+=Time.deltaTime;
	}

	void  OnCollisionEnter2D ( Collision2D obj  ){
		//Zıplarken duvarlara değince sürekli zıplıyordu kontrolü büyük bir platforma sahip değilsem oraları sıkıntıya sokuyo
		if(obj.collider.name ==  "Platform")
			jumpClear = true;
		//dönen platform
		if(obj.collider.name == ("RotatingPlatform") && jumpTimer > 1){
			// Colliders named exactly Platform re-arm at once; the others need jumpTimer above one
			// and reset it to zero.
			jumpClear = true;
			jumpTimer = 0;
		
		}
		//treadmill
		if(obj.collider.name.Contains("TreadMill") && jumpTimer > 1){
			jumpClear = true;
			jumpTimer = 0;
			
		}
		if(obj.collider.name.Contains("Bridge") && jumpTimer > 1){
			jumpClear = true;
			jumpTimer = 0;
			
		}
		if(obj.collider.name.Contains("Button") && jumpTimer > 1){
			jumpClear = true;
			jumpTimer = 0;
			
		}
		if(obj.collider.name.Contains("Container") && jumpTimer > 1){
			jumpClear = true;
			jumpTimer = 0;
			
		}
		if(obj.collider.name.Contains("Ramp") && jumpTimer > 1){
			jumpClear = true;
			jumpTimer = 0;
			
		}
		if(obj.collider.name.Contains("degirmen") && jumpTimer > 1){
			jumpClear = true;
			jumpTimer = 0;
			
		}
		if(obj.collider.name.Contains("Block") && jumpTimer > 1){
			jumpClear = true;
			jumpTimer = 0;
			
		}

		
	}

	
}
