using UnityEngine;
[System.Serializable]
public class DestroyShatter : MonoBehaviour {

	public float timer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Pieces live about three seconds from spawn; raise the threshold for longer debris.
		timer+=Time.deltaTime;
		if(timer >3)
			Destroy(gameObject);
	}
}
