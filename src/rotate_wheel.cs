using UnityEngine;

public class rotate_wheel : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Starting from zero, one loop takes 1500 / 150 = 10 s, but stop runs at 5 s, so no loop
		// completes.
		iTween.RotateTo(gameObject, iTween.Hash ("z", -1500f, "speed", 150f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		
		// Invoke looks up the method by its name string, so renaming stop breaks it without a
		// compile error.
		Invoke ("stop", 5f);
	}
	void stop()
	{
		iTween.Stop (gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
