/*
 * Runs a rubber-pressing step as a chain of single active prompts. Start hides the four
 * indicators, disables the four buttons, starts the conveyor wheels and slides the rubber in. When
 * the slide ends, it calls showInd on this object. After that, the steps run in order: handle 1,
 * handle 2, the machine lowering, machine button 1, then machine button 2. Each handler disables
 * its own button, hides its indicator, and enables and shows the next one. machineAction presses
 * the sheet, raises the machine, sends the rubber out and loads level 12.
 */
using UnityEngine;
using System.Collections;

public class RubberShaping : MonoBehaviour {

	GameObject[] wheels;

	void Start () {
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnHandle1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnHandle2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnMachine1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnMachine2").GetComponent<tk2dButton>().enabled = false;
		
		rotatewheels();
		// The oncompletetarget is this object, so showInd runs here once the 3 second slide to x
		// -1.38 ends.
		iTween.MoveTo(GameObject.Find("rubber"),iTween.Hash("x",-1.38f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","showInd","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Shows the first prompt and stops the conveyor while the player works the machine.
	/// </summary>
	void showInd () {
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1f);
		GameObject.Find("btnHandle1").GetComponent<tk2dButton>().enabled = true;
		pauseWheels();
	}

	void btnHandle1 () {
		// Pressed handles are turned to 0 degrees, and machineAction later turns both back to 180.
		GameObject.Find("btnHandle1").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find("btnHandle1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnHandle2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1f);
	}

	void btnHandle2 () {
		GameObject.Find("btnHandle2").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find("btnHandle2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		StartCoroutine("moveMachine");
	}

	IEnumerator moveMachine () {
		// The machine lowers to y -0.04 over 2 s, and the next prompt waits for that to finish.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",-0.04f,"time",2f,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (2f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1f);
		GameObject.Find("btnMachine1").GetComponent<tk2dButton>().enabled = true;
	}

	void btnMachine1 () {
		GameObject.Find("btnMachine1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnMachine2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,1f);
	}

	void btnMachine2 () {
		GameObject.Find("btnMachine2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		StartCoroutine("machineAction");
	}

	/// <summary>
	/// The rubber sprite is swapped to the one named rubber-sheet while steam plays for 5 s. The
	/// machine then rises to y 0.98.
	/// </summary>
	IEnumerator machineAction () {
		GameObject.Find("steamParticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("steamSound").GetComponent<AudioSource>().Play();
		GameObject.Find("rubber").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rubber").GetComponent<tk2dSprite>().GetSpriteIdByName("rubber-sheet"));
		yield return new WaitForSeconds (5f);
		GameObject.Find("btnHandle1").transform.localRotation = Quaternion.Euler(0,0,180);
		GameObject.Find("btnHandle2").transform.localRotation = Quaternion.Euler(0,0,180);
		GameObject.Find("steamParticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("steamSound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",0.98f,"time",2f,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (2f);
		resumeWheels();
		// The rubber's move takes 4 s, but the code waits 2 s, then 2 s more after celebrating, so
		// level 12 loads about when the move would end.
		iTween.MoveTo(GameObject.Find("rubber"),iTween.Hash("x",7.3f,"time",4f,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (2f);
		celebrations(); yield return new WaitForSeconds (2f);
		pauseWheels();
		Application.LoadLevel(12);
	}

	/// <summary>
	/// The rotation uses speed instead of time, so its duration depends on the angle left to cover.
	/// </summary>
	void rotatewheels () {
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag("wheels");
		foreach (GameObject wheel in wheels){
		iTween.RotateTo(wheel,iTween.Hash("z",-1500f,"speed",70f,"easetype",iTween.EaseType.linear));}
	}

	/// <summary>
	/// Freezes the wheel tweens with iTween.Pause and stops the chain sound. resumeWheels undoes
	/// both.
	/// </summary>
	void pauseWheels () {
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Stop();
		wheels = GameObject.FindGameObjectsWithTag("wheels");
		foreach (GameObject wheel in wheels){
		iTween.Pause(wheel);}
	}

	void resumeWheels () {
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag("wheels");
		foreach (GameObject wheel in wheels){
		iTween.Resume(wheel);}
	}

	void celebrations() {
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
	}

	void Update () {}
}
