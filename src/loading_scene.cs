/*
 * Shows an interstitial, spins the wheel, plays a screech after 0.25 s, and after 8 s loads the
 * next scene chosen by GameManager.Instance.adCount.
 */
using UnityEngine;
using System.Collections;

public class loading_scene : MonoBehaviour {

	void Start () {
		ShowAds.Instance.ShowAdmobInterstitial();
		iTween.RotateTo(GameObject.Find("wheel"), iTween.Hash("z",-1500f,"speed",100f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.loop));
		StartCoroutine("sound");
		Invoke("next",8);
	}

	IEnumerator sound () {
		yield return new WaitForSeconds(0.25f);
		GameObject.Find("screeching_sound").GetComponent<AudioSource>().Play();
	}

	void next () {
		GameManager.Instance.adCount ++;
		// The next interstitial is prepared before the scene changes.
		ShowAds.Instance.InitializeAdmobInterstitial();
		// adCount 1 loads scene 3, 2 loads scene 6, and 3 or more loads scene 13.
		if(GameManager.Instance.adCount == 1){
			Application.LoadLevel(3);
		}else if(GameManager.Instance.adCount == 2){
			Application.LoadLevel(6);
		}else{
			Application.LoadLevel(13);
		}
	}

	void Update () {
	}
}
