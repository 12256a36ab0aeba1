using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // The target is computed once from the start position: 0.2 to the right, with z forced to
        // 0. The arrow goes there and back, 0.5 s each way.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + 0.2f,
             gameObject.transform.position.y,0),
            "easeType", iTween.EaseType.easeOutSine,
            "time", 0.5f,
            "loopType", iTween.LoopType.pingPong
            ));

	}
	
	// Update is called once per frame
	void Update () {

	}
}
