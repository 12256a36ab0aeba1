/*
 * Runs a factory step in which a handle opens a shutter, four rubber pieces are dragged in one at
 * a time, and the loaded rubber then leaves before scene 5 loads. Two counters drive the flow:
 * each handle press raises countHandle and each loadRubber call raises count, and the new value
 * picks the coroutine to start. Each rubber piece becomes draggable only when the step before it
 * finishes. openShutter enables rubber1, and each loadRubberN enables the next piece. loadRubber4
 * groups all pieces, moves them off, plays the celebration and changes level.
 */
using UnityEngine;
using System.Collections;

public class FactoryScene : MonoBehaviour {

	GameObject[] wheels;
	int countHandle,count;
		/// <summary>
		/// Hides the second indicator by setting its sprite alpha to 0.
		/// </summary>
		void Start () {
	countHandle=0;
	count=0;
	GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);}

	/// <summary>
	/// The first press hides ind1, turns the handle to 180 degrees and opens the shutter. A second
	/// press hides ind3, turns the handle to 90 degrees and closes it. The button is disabled on
	/// every press.
	/// </summary>
	void btnHandle () {
		countHandle++; GameObject.Find("btnHandle").GetComponent<tk2dButton>().enabled = false;
		if(countHandle==1){
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnHandle").transform.localRotation = Quaternion.Euler(0,0,180);
		StartCoroutine("openShutter");
		}
		if(countHandle==2){
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f,0f);
		GameObject.Find("btnHandle").transform.localRotation = Quaternion.Euler(0,0,90);
		StartCoroutine ("closeShutter");
		}
	}

	IEnumerator openShutter () {
		GameObject.Find("shutterSound").GetComponent<AudioSource>().Play();
		// The wait matches the 3 second tween, so the sound stops and rubber1 becomes draggable
		// only once the shutter has finished moving.
		iTween.MoveTo(GameObject.Find("shutter"),iTween.Hash("y",-1.2f,"time",3f,"islocal",true,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (3f);
		GameObject.Find("shutterSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("rubber1").AddComponent<Drag>(); GameObject.Find("rubber1").AddComponent<ScaleBtnEffect>();
	}
	
	IEnumerator closeShutter () {
		GameObject.Find("shutterSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("shutter"),iTween.Hash("y",0.37f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (2f);
		GameObject.Find("shutterSound").GetComponent<AudioSource>().Stop();
		// After the shutter closes, both tyres spin with a looping rotation and the truck drives
		// to world x 8.5, since this MoveTo has no islocal.
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo(GameObject.Find("tyre1"),iTween.Hash("z",-1500f,"speed",300f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre2"),iTween.Hash("z",-1500f,"speed",300f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		GameObject.Find("truckSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",8.5f,"time",2f,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (2f);
		GameObject.Find("truckSound").GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// Each call advances count and starts the matching loadRubberN. From the fifth call on, no
	/// branch matches and nothing starts. For example, the third call takes count from 2 to 3,
	/// moves rubber3 to local (5.48, -1.37) over 0.5 s, and then makes rubber4 draggable.
	/// </summary>
	public void loadRubber () {
		count++;
		if(count==1){ StartCoroutine("loadRubber1");}
		if(count==2){ StartCoroutine("loadRubber2");}
		if(count==3){ StartCoroutine("loadRubber3");}
		if(count==4){ StartCoroutine("loadRubber4");}
	}

	IEnumerator loadRubber1 () {
		// The sorting order rises with each piece, so a later piece draws over the earlier ones it
		// lands beside.
		GameObject.Find("rubber1").GetComponent<Renderer>().sortingOrder = 3;
		iTween.MoveTo(GameObject.Find("rubber1"),iTween.Hash("x",8.52f,"y",-1.31f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (0.5f);
		GameObject.Find("rubber2").AddComponent<Drag>(); GameObject.Find("rubber2").AddComponent<ScaleBtnEffect>();
	}

	IEnumerator loadRubber2 () {
		GameObject.Find("rubber2").GetComponent<Renderer>().sortingOrder = 4;
		iTween.MoveTo(GameObject.Find("rubber2"),iTween.Hash("x",7.22f,"y",-1.25f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (0.5f);
		GameObject.Find("rubber3").AddComponent<Drag>(); GameObject.Find("rubber3").AddComponent<ScaleBtnEffect>();
	}

	IEnumerator loadRubber3 () {
		GameObject.Find("rubber3").GetComponent<Renderer>().sortingOrder = 5;
		iTween.MoveTo(GameObject.Find("rubber3"),iTween.Hash("x",5.48f,"y",-1.37f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (0.5f);
		GameObject.Find("rubber4").AddComponent<Drag>(); GameObject.Find("rubber4").AddComponent<ScaleBtnEffect>();
	}

	IEnumerator loadRubber4 () {
		GameObject.Find("rubber4").GetComponent<Renderer>().sortingOrder = 5;
		iTween.MoveTo(GameObject.Find("rubber4"),iTween.Hash("x",4.22f,"y",-1.22f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear)); yield return new WaitForSeconds (0.7f);
		// All four pieces are parented under RubberMaterial, so the single MoveTo below carries
		// them together.
		GameObject.Find("rubber1").transform.parent=GameObject.Find("RubberMaterial").transform;
		GameObject.Find("rubber2").transform.parent=GameObject.Find("RubberMaterial").transform;
		GameObject.Find("rubber3").transform.parent=GameObject.Find("RubberMaterial").transform;
		GameObject.Find("rubber4").transform.parent=GameObject.Find("RubberMaterial").transform;
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("RubberMaterial"),iTween.Hash("x",5.2f,"time",4f,"easetype",iTween.EaseType.linear));
		rotatewheels();
		celebrations ();
		// The 4 second wait matches the group's 4 second move, so level 5 loads as the motion
		// ends.
		yield return new WaitForSeconds (4f);
		Application.LoadLevel(5);
	}

	/// <summary>
	/// Every object tagged wheels gets the same rotation. It uses speed rather than time, so the
	/// duration follows from the angle still to turn.
	/// </summary>
	void rotatewheels () {
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag("wheels");
		foreach (GameObject wheel in wheels){
		iTween.RotateTo(wheel,iTween.Hash("z",-1500f,"speed",70f,"easetype",iTween.EaseType.linear));}
	}

	/// <summary>
	/// The tagged wheels are looked up again here, so the list covers whatever carries the tag at
	/// call time. iTween.Pause freezes their tweens in place.
	/// </summary>
	void pauseWheels () {
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Stop();
		wheels = GameObject.FindGameObjectsWithTag("wheels");
		foreach (GameObject wheel in wheels){
		iTween.Pause(wheel);}
	}

	/// <summary>
	/// Restarts the chain sound and continues the paused wheel tweens from where they stopped.
	/// </summary>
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
