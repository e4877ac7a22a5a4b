using UnityEngine;
[System.Serializable]
public class SwitchToGame : MonoBehaviour {

	public float timer = 5.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Loads the level named "scene" once about 5.5 seconds have passed.
		timer-=Time.deltaTime;
		if(timer<0)
			Application.LoadLevel("scene");
		
	}
}
