using UnityEngine;
[System.Serializable]
public class FixPosition : MonoBehaviour {

    

	public Vector3 initialPosition;
	void Start ()
    {
        
        // Captured once at start, so later moves by physics are undone every frame.
        initialPosition = transform.position;
        
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = initialPosition;
	}
}
