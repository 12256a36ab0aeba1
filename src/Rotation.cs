using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization

	void Start () {
		
		// A 5 degree tilt first. The tween below then spins about 15005 degrees at 20 per second,
		// roughly 750 s, without looping.
		gameObject.transform.Rotate(new Vector3(0, 0, 5));

		iTween.RotateTo (gameObject, iTween.Hash ("z",-15000f, "speed", 20f, "easeType", iTween.EaseType.linear ));
	}

	// Update is called once per frame
	void Update () {
		
	}
}
