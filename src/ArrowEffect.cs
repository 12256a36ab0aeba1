using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // A wobble: tilted 5 degrees one way first, the object then turns to 5 degrees the other
        // way and back, 0.5 s each way, until iTween.Stop ends it.
        gameObject.transform.Rotate(new Vector3(0, 0, -5));

        iTween.RotateTo(gameObject, iTween.Hash("z", 5f, "time", 0.5f,
            "easetype", iTween.EaseType.easeOutSine,
            "looptype", iTween.LoopType.pingPong
            ));

	}

}
