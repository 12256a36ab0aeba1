/*
 * Runs a scripted rubber-cutting sequence as a chain of iTween tweens whose oncomplete callbacks
 * call the next method on this object by name, plus Invoke delays and coroutines. The chain runs
 * Start, Start_action, doctor_action1, doctor_action2, doctor_action3, rod_action. The public rod
 * method then starts one of two cutting coroutines, chosen by how many times it has run. Each
 * cutting coroutine plays sounds and particles, moves the sheet off on the wheels, and ends by
 * loading scene 1. Objects are looked up by name each time, so every named object must exist in
 * the scene.
 */
using UnityEngine;
using System.Collections;

public class rubber_cutting_scene : MonoBehaviour {
	
	/// <summary>
	/// Counts calls to rod: 1 selects rubber_sheet1 and 2 selects rubber_sheet2. A third or later
	/// call still moves the rod and rod_piece but starts neither coroutine.
	/// </summary>
	int count; 
	
	
	void Start () {
		count = 0;
		// Alpha 0 hides the four indicator sprites. Only indication1 is shown again, in
		// rod_action.
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); 
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); 
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); 
		GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); 
		// The sheet slides to x 5.84 over 5 seconds, and Start_action fires only after that tween
		// completes.
		iTween.MoveTo(GameObject.Find("rubber_sheet1"), iTween.Hash("x", 5.84f, "time", 5, "easetype", iTween.EaseType.linear, "oncomplete", "Start_action", "oncompletetarget", gameObject));
		
	}	
	void Start_action () {
		GameObject.Find("wheels_sound").GetComponent<AudioSource>().Stop();
		// The 0.25 second Invoke matches the 0.25 second tween delay below, so the tuning sound
		// starts as the banner and doctor begin to move.
		Invoke("sound", 0.25f);
		iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("x", -1.34688f, "delay", 0.25f,"time", 1, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("doctor"), iTween.Hash("x", 3.363135f, "delay", 0.25f,"time", 1, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "doctor_action1", "oncompletetarget", gameObject));
	}
	
	void sound(){
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
	}
	void doctor_action1 () {
		GameObject.Find("banner").AddComponent<ArrowEffect>();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("cut_sheets").GetComponent<AudioSource>().Play();		
		// The doctor animation and cut_sheets audio run for 3 seconds before doctor_action2 stops
		// the animation.
		Invoke("doctor_action2", 3);
	}
	void doctor_action2 () {
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Stop();		
		iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("x", -7.04f, "time", 1, "easetype", iTween.EaseType.easeInBack));
		// Only the doctor tween carries the callback. Both tweens last 1 second, so doctor_action3
		// runs once both have left.
		iTween.MoveTo(GameObject.Find("doctor"), iTween.Hash("x", 6.58f, "time", 1, "easetype", iTween.EaseType.easeInBack, "oncomplete", "doctor_action3", "oncompletetarget", gameObject));
	}
	void doctor_action3 () {		
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x", 4.25f, "time", 1, "easetype", iTween.EaseType.linear, "oncomplete", "rod_action", "oncompletetarget", gameObject));
	}
	void rod_action () {
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1); 
		// Adding Drag at this point means the rod cannot be dragged until it has arrived at x 4.25
		// and indication1 is visible.
		GameObject.Find("rod").AddComponent<Drag>();
	}
	public void rod () {
		
		// The increment comes before the check, so the first call sees count 1.
		count++;
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x", 0.61f, "time", 1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"), iTween.Hash("z",8.90f , "islocal", true, "time", 2, "easetype", iTween.EaseType.linear));
		if(count == 1){
			// The rod move (1 s) and rod_piece rotation (2 s) start together with this 3 second
			// hook rotation. The cutting coroutine therefore starts only after the longest of the
			// three has finished.
			iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",335.5f , "islocal", true, "time", 3, "easetype", iTween.EaseType.linear, "oncomplete", "rubber_sheet1", "oncompletetarget", gameObject));
		}
		else if(count == 2){
			iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",335.5f , "islocal", true, "time", 3, "easetype", iTween.EaseType.linear, "oncomplete", "rubber_sheet2", "oncompletetarget", gameObject));
		}
	}
	IEnumerator rubber_sheet1 () {
		// Timeline from start: cut sound and 3 second rod move at 0.25 s, sheet piece placed at
		// 3.25 s, celebration at 3.5 s, wheels at 6 s, wheels stopped at 11 s, scene load at 11.5
		// s.
		yield return new WaitForSeconds (0.25f);
		GameObject.Find("cutting_sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x", 3.72f, "time", 3, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3);
		GameObject.Find("cutting_sound").GetComponent<AudioSource>().Stop();
		// Snapping rubber_sheet1_2 to a fixed local position swaps in the cut piece at the moment
		// the cutting sound ends.
		GameObject.Find("rubber_sheet1_2").transform.localPosition = new Vector2(-6.724179f, -1.043f);
		yield return new WaitForSeconds (0.25f);
		celebrations();
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x", 4.25f, "time", 1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"), iTween.Hash("z",334.09f , "islocal", true, "time", 2, "easetype", iTween.EaseType.linear));
		// This returns the hook to 200.4246 and rod_piece to 334.09, the reverse of the rotations
		// started in rod.
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",200.4246f , "islocal", true, "time", 3, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2.5f);
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x", 8.85f, "time", 3, "easetype", iTween.EaseType.linear));
		
		GameObject.Find("wheel1").AddComponent<rotate_wheel>();
		GameObject.Find("wheel2").AddComponent<rotate_wheel>();
		GameObject.Find("wheel3").AddComponent<rotate_wheel>();
		GameObject.Find("wheel4").AddComponent<rotate_wheel>();
		GameObject.Find("wheel5").AddComponent<rotate_wheel>();
		GameObject.Find("wheel6").AddComponent<rotate_wheel>();
		GameObject.Find("wheel7").AddComponent<rotate_wheel>();
		GameObject.Find("wheel8").AddComponent<rotate_wheel>();
		GameObject.Find("wheel9").AddComponent<rotate_wheel>();
		GameObject.Find("wheel10").AddComponent<rotate_wheel>();
		GameObject.Find("wheel11").AddComponent<rotate_wheel>();
		GameObject.Find("wheels_sound").GetComponent<AudioSource>().Play();
		// The 5 second sheet move matches the 5 second wait below, so the wheels are halted as the
		// sheet reaches x 13.19.
		iTween.MoveTo(GameObject.Find("rubber_sheet1"), iTween.Hash("x", 13.19f, "time", 5, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds (5);
		// iTween.Stop halts any iTween running on each wheel before the sound stops and the level
		// changes.
		iTween.Stop(GameObject.Find("wheel1"));
		iTween.Stop(GameObject.Find("wheel2"));
		iTween.Stop(GameObject.Find("wheel3"));
		iTween.Stop(GameObject.Find("wheel4"));
		iTween.Stop(GameObject.Find("wheel5"));
		iTween.Stop(GameObject.Find("wheel6"));
		iTween.Stop(GameObject.Find("wheel7"));
		iTween.Stop(GameObject.Find("wheel8"));
		iTween.Stop(GameObject.Find("wheel9"));
		iTween.Stop(GameObject.Find("wheel10"));
		iTween.Stop(GameObject.Find("wheel11"));
		GameObject.Find("wheels_sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (0.5f);		
		Application.LoadLevel(1);					
	}
	
	/// <summary>
	/// This follows the same steps as rubber_sheet1 for the second sheet, with a different order
	/// after the cut. The sheet starts moving before the rod leaves, 0.5 s apart, and the scene
	/// loads 5.25 s after the wheels start without stopping them or wheels_sound. The total is
	/// 11.25 s.
	/// </summary>
	IEnumerator rubber_sheet2 () {
		yield return new WaitForSeconds (0.25f);
		GameObject.Find("cutting_sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x", 3.72f, "time", 3, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3);
		GameObject.Find("cutting_sound").GetComponent<AudioSource>().Stop();
		// The y here is -1.083, against -1.043 for the first sheet piece.
		GameObject.Find("rubber_sheet2_2").transform.localPosition = new Vector2(-6.724179f, -1.083f);
		yield return new WaitForSeconds (0.25f);
		celebrations();
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x", 4.25f, "time", 1, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"), iTween.Hash("z",334.09f , "islocal", true, "time", 2, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",200.4246f , "islocal", true, "time", 3, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2.5f);
		
		GameObject.Find("wheel1").AddComponent<rotate_wheel>();
		GameObject.Find("wheel2").AddComponent<rotate_wheel>();
		GameObject.Find("wheel3").AddComponent<rotate_wheel>();
		GameObject.Find("wheel4").AddComponent<rotate_wheel>();
		GameObject.Find("wheel5").AddComponent<rotate_wheel>();
		GameObject.Find("wheel6").AddComponent<rotate_wheel>();
		GameObject.Find("wheel7").AddComponent<rotate_wheel>();
		GameObject.Find("wheel8").AddComponent<rotate_wheel>();
		GameObject.Find("wheel9").AddComponent<rotate_wheel>();
		GameObject.Find("wheel10").AddComponent<rotate_wheel>();
		GameObject.Find("wheel11").AddComponent<rotate_wheel>();
		GameObject.Find("wheels_sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("rubber_sheet2"), iTween.Hash("x", 13.19f, "time", 5, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x", 8.85f, "time", 3, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (4.75f);		
		Application.LoadLevel(1);					
	}
	
	
	/// <summary>
	/// Both cutting coroutines call this right after the cut piece is placed.
	/// </summary>
	void  celebrations (){
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
	}
	
	void Update () {
	}
}
