/*
 * Plays the rubber-sheet press step. The button stays disabled while the doctor and banner1 come
 * in, speak for 3 seconds, and leave. Pressing it runs the machine for 5 seconds. The wheels then
 * carry the sheet off while banner2 and the doctor reappear, and scene 11 loads when the sheet
 * tween completes. Steps are chained through iTween oncomplete callbacks and Invoke.
 */
using UnityEngine;

public class rubber_sheet_scene : MonoBehaviour {
	
	void Start () {
		// The button stays disabled until doctor_action3, so it cannot be pressed during the
		// introduction.
		GameObject.Find("button").GetComponent<tk2dButton>().enabled =false;
		Invoke("sound", 0.25f);
		iTween.MoveTo(GameObject.Find("banner1"), iTween.Hash("x", -0.2778814f, "delay", 0.25f,"time", 1, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("doctor"), iTween.Hash("x", 3.363135f, "delay", 0.25f,"time", 1, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "doctor_action1", "oncompletetarget", gameObject));
		
	}
	
	void sound (){
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
	}
	
	void doctor_action1 () {
		GameObject.Find("banner1").AddComponent<ArrowEffect>();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("press_button").GetComponent<AudioSource>().Play();
		// Three seconds after the doctor arrives, doctor_action2 stops the animation and sends the
		// banner and doctor off.
		Invoke("doctor_action2", 3);
	}
	void doctor_action2 () {
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Stop();		
		iTween.MoveTo(GameObject.Find("banner1"), iTween.Hash("x", -7.04f, "time", 1, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo(GameObject.Find("doctor"), iTween.Hash("x", 6.58f, "time", 1, "easetype", iTween.EaseType.easeInBack, "oncomplete", "doctor_action3", "oncompletetarget", gameObject));
	}
	void doctor_action3 () {
		GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("button").AddComponent<ScaleBtnEffect>(); 
	}
	
	void button () {
		
		// Any iTween on the button is stopped and its scale reset to 1, so it does not stay
		// mid-effect once pressed.
		iTween.Stop(GameObject.Find("button"));
		GameObject.Find("button").transform.localScale = new Vector2(1,1);
		// Disabling the button stops a second press from starting the machine again.
		GameObject.Find("button").GetComponent<tk2dButton>().enabled =false;
		GameObject.Find("machine_sound").GetComponent<AudioSource>().Play();
		// The cylinder shake ping-pongs until button_action stops it 5 seconds later.
		iTween.ShakeScale(GameObject.Find("cylinder"), iTween.Hash("x", 0.005f, "y", 0.005f, "time", 0.25f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		Invoke("button_action",5);
	}
	
	void button_action () {
		
		iTween.Stop(GameObject.Find("cylinder"));
		GameObject.Find("cylinder").transform.localScale = new Vector2(1,1);
		GameObject.Find("machine_sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("wheel1").AddComponent<rotate_wheel>();
		GameObject.Find("wheel2").AddComponent<rotate_wheel>();
		GameObject.Find("wheel3").AddComponent<rotate_wheel>();
		GameObject.Find("wheel4").AddComponent<rotate_wheel>();
		GameObject.Find("wheel5").AddComponent<rotate_wheel>();
		GameObject.Find("wheel6").AddComponent<rotate_wheel>();
		GameObject.Find("wheel7").AddComponent<rotate_wheel>();
		GameObject.Find("wheels_sound").GetComponent<AudioSource>().Play();
		// The sheet starts 2 s after this call and arrives at 7 s, which triggers
		// rubber_sheets_action and the scene change.
		iTween.MoveTo(GameObject.Find("rubber_sheet1"), iTween.Hash("x", 6.5f, "delay" ,2,"time", 5, "easetype", iTween.EaseType.linear,"oncomplete", "rubber_sheets_action", "oncompletetarget",gameObject));
		// Timed to fire at 3.75 s, while banner2 and the doctor are entering between 3.5 s and 4.5
		// s.
		Invoke("celebrations",3.75f);
		iTween.MoveTo(GameObject.Find("banner2"), iTween.Hash("x", -0.2778814f, "delay", 3.5f,"time", 1, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("doctor"), iTween.Hash("x", 3.363135f,"delay" ,3.5f,"time", 1, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "doctor_action4", "oncompletetarget", gameObject));
		
		
	}
	
	void celebrations () {
		
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Runs at about 4.5 s, after the doctor's second entry. Nothing later in this file stops this
	/// animation before the scene loads at 7 s.
	/// </summary>
	void doctor_action4 () {
		GameObject.Find("banner2").AddComponent<ArrowEffect>();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Play();
	}
	
	void rubber_sheets_action () {
		
		GameObject.Find("wheels_sound").GetComponent<AudioSource>().Stop();
		Application.LoadLevel(11);		
		
		
	}
	
	void Update () {
	}
}
