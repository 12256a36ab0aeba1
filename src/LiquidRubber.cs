/*
 * Runs a five-wheel sequence in which each wheel button can be pressed only after the one before
 * it has finished. Start hides indicators 2 to 5 and disables buttons 2 to 5, leaving only wheel 1
 * active. Each btnWheelN hides its indicator, disables itself, spins its wheel and starts
 * pauseWheel. pauseWheel uses the shared count to decide which wheel to stop and which button to
 * enable next. The fourth step fills a layer with rubber, and the fifth empties it, celebrates and
 * loads level 9.
 */
using UnityEngine;
using System.Collections;

public class LiquidRubber : MonoBehaviour {

	/// <summary>
	/// Holds the number of wheel presses so far, and is read by pauseWheel after its delay.
	/// </summary>
	int count;

	void Start () {
		count=0;
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnWheel2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnWheel3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnWheel4").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnWheel5").GetComponent<tk2dButton>().enabled = false;
	}

	void btnWheel1 () {
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnWheel1").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("btnWheel1"),iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear));
		StartCoroutine("pauseWheel");
	}

	void btnWheel2 () {
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnWheel2").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("btnWheel2"),iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear));
		StartCoroutine("pauseWheel");
	}

	void btnWheel3 () {
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnWheel3").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("btnWheel3"),iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear));
		StartCoroutine("pauseWheel");
	}

	void btnWheel4 () {
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnWheel4").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("btnWheel4"),iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear));
		StartCoroutine("pauseWheel");
	}

	void btnWheel5 () {
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnWheel5").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("btnWheel5"),iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear));
		StartCoroutine("pauseWheel");
	}

	/// <summary>
	/// count is raised before the 1.5 s wait, so the branch taken reflects this press. Because the
	/// next button is enabled only inside these branches, presses stay in order. For example, on
	/// the second press count becomes 2, and 1.5 s later wheel2 stops, ind3 shows and btnWheel3 is
	/// enabled.
	/// </summary>
	IEnumerator pauseWheel () {
		count++; yield return new WaitForSeconds (1.5f);
		if(count==1){
		iTween.Stop(GameObject.Find("btnWheel1"));
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1f);
		GameObject.Find("btnWheel2").GetComponent<tk2dButton>().enabled = true;
		}
		if(count==2){
		iTween.Stop(GameObject.Find("btnWheel2"));
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1f);
		GameObject.Find("btnWheel3").GetComponent<tk2dButton>().enabled = true;
		}
		if(count==3){
		iTween.Stop(GameObject.Find("btnWheel3"));
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1f);
		GameObject.Find("btnWheel4").GetComponent<tk2dButton>().enabled = true;
		}
		// The fourth step scales layer up to (1, 1) over 5 s while particles and water sound play.
		// The wait keeps btnWheel5 disabled until the fill ends.
		if(count==4){
		iTween.Stop(GameObject.Find("btnWheel4"));
		GameObject.Find("rubberParticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("waterSound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("layer"),iTween.Hash("x",1f,"y",1f,"time",5f,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (5f);
		GameObject.Find("rubberParticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("waterSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("ind5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1f);
		GameObject.Find("btnWheel5").GetComponent<tk2dButton>().enabled = true;
		}
		// The last step scales layer's y back to 0 over 5 s, then celebrates for 2 s before level
		// 9 loads.
		if(count==5){
		iTween.Stop(GameObject.Find("btnWheel5"));
		iTween.ScaleTo(GameObject.Find("layer"),iTween.Hash("x",1f,"y",0f,"time",5f,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (5f);
		celebrations(); yield return new WaitForSeconds (2f);
		Application.LoadLevel(9);}
	}

	/// <summary>
	/// Plays the success sound and the task particle effect.
	/// </summary>
	void celebrations () {
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
	}

	void Update () {}
}
