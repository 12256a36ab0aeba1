/*
 * Plays a short intro in which a banner and a character slide in, animate, and slide out. It then
 * enables a draggable basket. Each stage is chained by iTween oncomplete callbacks or Invoke
 * delays, in the order doctor_action1, doctor_action2, doctor_action3. basket celebrates, sends
 * the basket off and loads level 7.
 */
using UnityEngine;

public class compounds_shifting_scene : MonoBehaviour {

	public static GameObject indications;

	void Start () {
		// The object is found and cached before it is deactivated, because GameObject.Find only
		// returns active objects.
		indications = GameObject.Find("indications");
		indications.SetActive(false);
		Invoke("sound",0.25f);
		iTween.MoveTo(GameObject.Find("banner"),iTween.Hash("x",-3.056355f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("doctor"),iTween.Hash("x",3.351522f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","doctor_action1","oncompletetarget",gameObject));
	}

	void sound () {GameObject.Find("tuning").GetComponent<AudioSource>().Play();}

	void doctor_action1 () {
		GameObject.Find("banner").AddComponent<ArrowEffect>();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("shift_basket").GetComponent<AudioSource>().Play();
		// Lets the animation and sound run for 3 s before the slide-out.
		Invoke("doctor_action2",3f);
	}

	void doctor_action2 () {
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.MoveTo(GameObject.Find("banner"),iTween.Hash("x",-7.04f,"time",1f,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo(GameObject.Find("doctor"),iTween.Hash("x",6.58f,"time",1f,"easetype",iTween.EaseType.easeInBack,"oncomplete","doctor_action3","oncompletetarget",gameObject));
	}
	
	void doctor_action3 () {
		indications.SetActive(true);
		GameObject.Find("basket").AddComponent<Drag>();
		GameObject.Find("basket").AddComponent<ArrowEffect>();
	}

	/// <summary>
	/// Public entry point. It celebrates, then moves the basket to x 7.35 over 2.5 s, and
	/// basket_action loads level 7 when that move completes.
	/// </summary>
	public void basket () {
		celebrations();
		iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",7.35f,"time",2.5f,"easetype",iTween.EaseType.linear,"oncomplete","basket_action","oncompletetarget",gameObject));
	}

	void basket_action () {Application.LoadLevel(7);}

	void celebrations () {
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
	}

	void Update () {}
}
