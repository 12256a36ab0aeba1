/*
 * Plays the closing sequence: it shows an ad, picks the two tyre sprites from
 * GameManager.Instance.rym, drives the truck in while the tyres spin, then drops a banner and
 * finally enables the done button. Each step starts from the previous one through iTween
 * oncomplete callbacks (Start_action, then banner_action) and an Invoke (done), so the order is
 * fixed by tween durations. done_button and rateus_button are not called from this class.
 */
using UnityEngine;

public class final_scene : MonoBehaviour {

	public GameObject final_particles;

	void Start () {
		ShowAds.Instance.ShowChartboost();
		// rym values 1 to 4 choose the matching "largeN" and "smallN" sprites; any other value
		// leaves both tyres with their scene sprites.
		if(GameManager.Instance.rym == 1){
			GameObject.Find("tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre1").GetComponent<tk2dSprite>().GetSpriteIdByName("large1"));
			GameObject.Find("tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre2").GetComponent<tk2dSprite>().GetSpriteIdByName("small1"));
		}
		if(GameManager.Instance.rym == 2){
			GameObject.Find("tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre1").GetComponent<tk2dSprite>().GetSpriteIdByName("large2"));
			GameObject.Find("tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre2").GetComponent<tk2dSprite>().GetSpriteIdByName("small2"));
		}
		if(GameManager.Instance.rym == 3){
			GameObject.Find("tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre1").GetComponent<tk2dSprite>().GetSpriteIdByName("large3"));
			GameObject.Find("tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre2").GetComponent<tk2dSprite>().GetSpriteIdByName("small3"));
		}
		if(GameManager.Instance.rym == 4){
			GameObject.Find("tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre1").GetComponent<tk2dSprite>().GetSpriteIdByName("large4"));
			GameObject.Find("tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre2").GetComponent<tk2dSprite>().GetSpriteIdByName("small4"));
		}
		// Particles and the done button stay off until banner_action and done switch them on, so
		// the button cannot be used during the animation.
		final_particles.SetActive(false);
		GameObject.Find("done_button").GetComponent<tk2dButton>().enabled = false;
		// oncompletetarget sends the callback to this object, so Start_action runs after the
		// 2-second drive.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-1.498807f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","Start_action","oncompletetarget",gameObject));
		// A looped -15000 degree turn over 80 seconds gives about 187.5 degrees per second; it
		// keeps running until Start_action stops it.
		iTween.RotateTo(GameObject.Find("tyre1"), iTween.Hash("z",-15000f,"time",80f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre2"), iTween.Hash("z",-15000f,"time",80f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
	}
	void Start_action () {
		GameObject.Find("truck_sound").GetComponent<AudioSource>().Stop();
		// Stopping the tweens on both tyres ends their looping spin when the truck halts.
		iTween.Stop(GameObject.Find("truck"));
		iTween.Stop(GameObject.Find("tyre1"));
		iTween.Stop(GameObject.Find("tyre2"));
		GameObject.Find("drop").GetComponent<AudioSource>().Play();
		// easeOutBack overshoots and settles at y 0.24, then banner_action runs.
		iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y",0.24f,"time",1.5f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","banner_action","oncompletetarget",gameObject));
	}
	void banner_action () {
		final_particles.SetActive(true);
		GameObject.Find("banner").AddComponent<ButtonEffect>();
		GameObject.Find("rateus_button").AddComponent<ButtonEffect>();
		GameObject.Find("well_done").GetComponent<AudioSource>().Play();
		// The done button is enabled 2 seconds after the banner lands.
		Invoke("done",2);
	}
	void done () {
		GameObject.Find("done_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("congragulations").GetComponent<AudioSource>().Play();
	}
	void done_button () {
		Application.LoadLevel(0);
	}
	void rateus_button () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tyre.factory");
	}
	void Update () {
	}
}
