using UnityEngine;

public class TEst : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Only logs. Uses the same names as Player's jump handlers.
    /// </summary>
    public void JumpLeft() {
        Debug.Log("Clicked Left");
    }

    public void JumpRight() {
        Debug.Log("Clicked Right");
    }
}
