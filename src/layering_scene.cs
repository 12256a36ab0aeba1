/*
 * Runs the layering step as a chain of tweens, Invokes and a coroutine. The rod slides in while
 * the rim spins. The conveyor wheels turn while rubber_sheet2 arrives. The banner and doctor enter
 * and then leave, and only then do pieces gain a Drag component. The public methods rubber_sheet2,
 * tube, rubber_sheet1, cover and cover_action2 are not called within this class. Each one reveals
 * a sprite, calls celebrations and schedules the next step. The path from rubber_sheet2 goes to
 * tube, then to rubber_sheet1_action2 and the cover. Either cover method sends the rod away, and
 * rod_action loads scene 14.
 */
using UnityEngine;
using System.Collections;

public class layering_scene : MonoBehaviour {

	void Start () {
		// Indicators and layers start at alpha 0 and are shown later by setting alpha to 1.
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("layer1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("layer2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// With speed instead of time, -1500 degrees at 100 per second makes a 15-second loop.
		iTween.RotateTo(GameObject.Find("rym"), iTween.Hash("z",-1500f,"speed",100f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x",0.2689078f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","Start_action","oncompletetarget",gameObject));
	}

	void Start_action () {
		wheels_start();
		// The wheels spin for the 3 seconds the sheet moves and are stopped in
		// rubber_sheet2_action1.
		iTween.MoveTo(GameObject.Find("rubber_sheet2"), iTween.Hash("x",-2.32f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","rubber_sheet2_action1","oncompletetarget",gameObject));
	}

	void rubber_sheet2_action1 () {
		wheels_stop();
		// The 0.25 s delay matches the tween delays below, so the sound starts as the banner and
		// doctor begin moving.
		Invoke("sound",0.25f);
		iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("x",-1.34688f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("doctor"), iTween.Hash("x",3.363135f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","doctor_action1","oncompletetarget",gameObject));
	}

	void sound () {
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
	}

	void doctor_action1 () {
		GameObject.Find("banner").AddComponent<ArrowEffect>();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("start_layering").GetComponent<AudioSource>().Play();
		// The doctor's animation plays for 3 seconds before doctor_action2 sends both away.
		Invoke("doctor_action2",3);
	}

	void doctor_action2 () {
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("x",-7.04f,"time",1f,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo(GameObject.Find("doctor"), iTween.Hash("x",6.58f,"time",1f,"easetype",iTween.EaseType.easeInBack,"oncomplete","doctor_action3","oncompletetarget",gameObject));
	}

	void doctor_action3 () {
		// The sheet becomes draggable only after the banner and doctor have left.
		GameObject.Find("rubber_sheet2").AddComponent<Drag>();
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}

	public void rubber_sheet2 () {
		GameObject.Find("layer2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		celebrations();
		StartCoroutine("showTube");
	}

	IEnumerator showTube () {
		// The lifter starts 2.5 s after the sheet is placed. The second wait equals its 1.5 s
		// tween, so the tube becomes draggable when it arrives, 4 s in all.
		yield return new WaitForSeconds(2.5f);
		iTween.MoveTo(GameObject.Find("tubeLifter"), iTween.Hash("x",3.39f,"time",1.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("tube").AddComponent<Drag>();
		GameObject.Find("tube").AddComponent<ScaleBtnEffect>();
	}

	public void tube () {
		GameObject.Find("layer1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		celebrations();
		iTween.MoveTo(GameObject.Find("tubeLifter"), iTween.Hash("x",7.92f,"time",1.5f,"easetype",iTween.EaseType.linear));
		// This goes straight to rubber_sheet1_action2, so rubber_sheet1_action1 and rubber_sheet1
		// are not on this path.
		Invoke("rubber_sheet1_action2",2.5f);
	}

	void rubber_sheet1_action1 () {
		wheels_stop();
		GameObject.Find("rubber_sheet1").AddComponent<Drag>();
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}

	public void rubber_sheet1 () {
		GameObject.Find("layer1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		celebrations();
		Invoke("rubber_sheet1_action2",2.5f);
	}

	void rubber_sheet1_action2 () {
		GameObject.Find("button-3").GetComponent<AudioSource>().Play();
		// With islocal set, x is in the parent's space.
		iTween.MoveTo(GameObject.Find("cover"), iTween.Hash("x",3.148471f,"islocal",true,"time",0.75f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","cover_action1","oncompletetarget",gameObject));
	}

	void cover_action1 () {
		GameObject.Find("cover").AddComponent<Drag>();
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}

	public void cover () {
		// The rim switches to the "bbb" sprite and the separate "layers" object is destroyed.
		GameObject.Find("rym").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rym").GetComponent<tk2dSprite>().GetSpriteIdByName("bbb"));
		Destroy(GameObject.Find("layers"));
		celebrations();
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x",6.15f,"delay",0.5f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","rod_action","oncompletetarget",gameObject));
	}

	public void cover_action2 () {
		celebrations();
		// Sorting order 7 and parenting under rym make the cover draw and move with the rim.
		GameObject.Find("cover").GetComponent<Renderer>().sortingOrder = 7;
		GameObject.Find("cover").transform.parent = GameObject.Find("rym").transform;
		iTween.MoveTo(GameObject.Find("rod"), iTween.Hash("x",6.15f,"delay",0.5f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","rod_action","oncompletetarget",gameObject));
	}

	void rod_action () {
		Application.LoadLevel(14);
	}

	void wheels_start () {
		// Adds a rotate_wheel component to each of the 11 wheels. wheels_stop only stops their
		// iTweens and leaves the components attached.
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
	}

	void wheels_stop () {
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
	}

	void celebrations () {
		// Shared feedback for each finished step: a sound and a particle burst.
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
	}

	void Update () {
	}
}
