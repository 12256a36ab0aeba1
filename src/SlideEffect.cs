/*
 * Rotates the object about one named axis with iTween and reports completion through
 * isSlideEffectDone, a static flag shared by every instance. The coroutine clears the flag, waits
 * half a second and starts the rotation with rotateDone as its completion callback. It then
 * removes this component after another time seconds. The flag starts true.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	 float angle;
	 float time;
     float speed;
	 string axis;

     public static bool isSlideEffectDone = true;

     public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
        this.speed = speed;

	}


	// Use this for initialization
	void Start () {
	
	}

     IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
       
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);

        iTween.RotateTo(gameObject, iTween.Hash(
            axis, angle, 
            "time", time,
            "speed",speed, 
            "onComplete", "rotateDone",
            "onCompleteTarget", gameObject
            ));

        yield return new WaitForSeconds(time);

      Destroy(gameObject.GetComponent<SlideEffect>());

	}

    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }

    ~SlideEffect()
    {
        angle = 0;
        speed = 0;
        time = 0;
        axis = null;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
