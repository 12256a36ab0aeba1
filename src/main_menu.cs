/*
 * Animates the menu's entrance and then wires its two buttons. The title, character, rate button
 * and play button arrive one second apart on iTween delays, while a coroutine plays sounds and
 * loops timed to those arrivals. Both buttons stay scaled to zero and disabled until the play
 * button's path tween completes and calls Start_action2. Play loads the scene at build index 2;
 * the other button opens an external store page.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class main_menu : MonoBehaviour 
{
	void Start() 
	{
		// Resets the ad counter on the shared GameManager each time the menu starts.
		GameManager.Instance.adCount = 0;

		// Zero scale hides both buttons until their scale tweens grow them.
		GameObject.Find("rateus_button").transform.localScale = new Vector2(0,0);
		GameObject.Find("play_button").transform.localScale = new Vector2(0,0);

		GameObject.Find("rateus_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("play_button").GetComponent<tk2dButton>().enabled = false;

		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x",-3.9517f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(GameObject.Find("character"),iTween.Hash("x",1.03f,"delay",1.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		
		iTween.ScaleTo(GameObject.Find("rateus_button"),iTween.Hash("x",1f,"y",1f,"delay",2.25f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		// The play button follows the iTweenPath named path1 while growing in. Its completion at
		// 4.25 s is the one point where both buttons become usable.
		iTween.MoveTo(GameObject.Find("play_button"),iTween.Hash("path",iTweenPath.GetPath("path1"),"delay",3.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","Start_action2","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find("play_button"),iTween.Hash("x",1f,"y",1f,"delay",3.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack));

		StartCoroutine("Start_action1");
	}

	/// <summary>
	/// Times line up with Start's tweens. A sound plays at 0.25 s as the title starts, and a title
	/// shake and sound come at 1.25 s as it lands. A looping shoulder swing and sound come at 2.25
	/// s as the character lands, and a last sound at 3.25 s as the rate button finishes.
	/// </summary>
	IEnumerator Start_action1()
	{
		yield return new WaitForSeconds(0.25f);

		GameObject.Find("button-3").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);

		iTween.ShakeScale(GameObject.Find("title"),iTween.Hash("x",0.01f,"y",0.01f,"time",0.25f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		GameObject.Find("tuning").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);

		iTween.RotateTo(GameObject.Find("shoulder"),iTween.Hash("z",-1f,"time",0.25f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		GameObject.Find("drop").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1f);

		GameObject.Find("doink").GetComponent<AudioSource>().Play();
	}

	void Start_action2() 
	{
		GameObject.Find("play_button").GetComponent<BoxCollider>().size = new Vector2(1,1);

		GameObject.Find("play_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rateus_button").GetComponent<tk2dButton>().enabled = true;
	}

	void play_button()
	{
		Application.LoadLevel(2);
	}

	void rateus_button()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tyre.factory");
	}

	void Update()
	{

	}
}
