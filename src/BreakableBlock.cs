/*
 * Breaks a block either by a countdown armed on any collision (destroyByTimer) or by TailAttack
 * releases made while touching it, spawning explosionPrefab when it is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class BreakableBlock : MonoBehaviour {

	public int blockHealth = 3;
	public Sprite[] blockSprites;
	public GameObject explosionPrefab;
	public bool destroyByTimer;
	public float destroyTime = 2.00f;
	private bool isTriggered;

	void  Start (){
		// Attack mode reuses destroyTime as accumulated contact time, so it starts from zero.
		if (!destroyByTimer)
			destroyTime = 0;
	}

	void  Update (){
		if(isTriggered && destroyByTimer){
			if(destroyTime<0){
				Instantiate(explosionPrefab, transform.position, transform.rotation);
				Destroy(gameObject);
			}
			destroyTime-=Time.deltaTime;
		}
		
	}	

	void OnCollisionStay2D (Collision2D obj){
		if(!destroyByTimer){
			if(Input.GetButtonUp("TailAttack")){
				if(blockHealth >1){
					blockHealth-=1;
					// Health 3 drops to 2 and shows blockSprites[1]; at health 1 the block breaks
					// only after more than 1.8 s of contact.
					gameObject.GetComponent<SpriteRenderer>().sprite = blockSprites[blockHealth-1];
					
					
				}
				else if(destroyTime > 1.8f){
					Instantiate(explosionPrefab, transform.position, transform.rotation);
					Destroy(gameObject);
				}
				
			}
			destroyTime+=Time.deltaTime;
		}else{
			isTriggered = true;
		}
	}
}
