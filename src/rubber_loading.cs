/*
 * Runs the rubber-loading step as a counter-driven sequence. btnHandle first opens the shutter,
 * which makes rubber1 draggable. Each call to the public loadRubber moves the next rubber into
 * place and makes the following one draggable. After the fourth rubber, all four are parented to
 * the truck and the handle is re-enabled. The second press on the handle closes the shutter and
 * drives the truck off before loading scene 1.
 */
using UnityEngine;
using System.Collections;

public class rubber_loading : MonoBehaviour {
	/// <summary>
	/// Counts handle presses: 1 opens the shutter and 2 closes it. Other values do nothing, though
	/// the button is still disabled.
	/// </summary>
	int countHandle;
	/// <summary>
	/// Counts loadRubber calls. Only values 1 to 4 start a coroutine.
	/// </summary>
	int count;
	
	void  Start (){
		// Resets the shared GameManager.adCount each time this scene starts.
		GameManager.Instance.adCount = 0;
		countHandle = 0 ;
		count = 0;
		// Only ind2 and ind3 are hidden, so ind1 stays visible as the first hint until the handle
		// is pressed.
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); 
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); 
	      
	}
	
	void btnHandle () {
		
		countHandle ++;
		// Disabling the button on every press means the second press can only happen after
		// loadRubber4 re-enables it. This keeps shutter closing after all four rubbers are loaded.
		GameObject.Find("btnHandle").GetComponent<tk2dButton>().enabled = false;
		if(countHandle == 1){
			GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); 
			GameObject.Find("btnHandle").transform.localRotation = Quaternion.Euler(0,0,0);
			StartCoroutine("openShutter");
		}
		else if(countHandle ==2){
			GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0); 
			GameObject.Find("btnHandle").transform.localRotation = Quaternion.Euler(0,0,90);
			StartCoroutine("closeShutter");
			
		}
	
	}
	IEnumerator openShutter () {
		GameObject.Find("shutterSound").GetComponent<AudioSource>().Play();
		// The shutter moves to local y -1.2 over 3 seconds, and the 3 second wait keeps rubber1
		// undraggable until the move ends.
		iTween.MoveTo(GameObject.Find("shutter"), iTween.Hash("y", -1.2f, "time", 3, "islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3);
		GameObject.Find("shutterSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("rubber1").AddComponent<Drag>();
		GameObject.Find("rubber1").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Timeline: shutter closes over 2 s, celebration at 2.5 s, truck leaves over 2 s, and scene 1
	/// loads at 5 s.
	/// </summary>
	IEnumerator closeShutter () {
		GameObject.Find("shutterSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("shutter"), iTween.Hash("y", 0.37f, "time", 2, "islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		GameObject.Find("shutterSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (0.5f);
		celebrations();
		
		// With looptype loop the tyre rotation restarts each time it reaches -1500, so the tyres
		// keep spinning while the truck moves.
		iTween.RotateTo(GameObject.Find("tyre1"), iTween.Hash("z", -1500f,"speed", 300, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre2"), iTween.Hash("z", -1500f,"speed", 300, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		GameObject.Find("truckSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 8.5f, "time", 2, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		GameObject.Find("truckSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel(1);
		
	}
	
	/// <summary>
	/// Each call advances the chain by one. For example, the second call moves rubber2 and unlocks
	/// rubber3.
	/// </summary>
	public void loadRubber () {
		count++;
		if(count == 1){
			StartCoroutine("loadRubber1");
		}else if(count == 2){
			StartCoroutine("loadRubber2");
		}else if(count == 3){
			StartCoroutine("loadRubber3");
		}else if(count == 4){
			StartCoroutine("loadRubber4");
		}
		
	}
	IEnumerator loadRubber1 () {
		// The sorting order rises with each rubber (3, 4, 5, 5), so later rubbers draw over
		// earlier ones.
		GameObject.Find("rubber1").GetComponent<Renderer>().sortingOrder = 3;
		iTween.MoveTo(GameObject.Find("rubber1"), iTween.Hash("x",2.896139f , "y",-0.1834369f,"time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find("rubber2").AddComponent<Drag>();
		GameObject.Find("rubber2").AddComponent<ScaleBtnEffect>();
	}
	IEnumerator loadRubber2 () {
		GameObject.Find("rubber2").GetComponent<Renderer>().sortingOrder = 4;
		iTween.MoveTo(GameObject.Find("rubber2"), iTween.Hash("x",1.247965f , "y",-0.1941982f,"time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find("rubber3").AddComponent<Drag>();
		GameObject.Find("rubber3").AddComponent<ScaleBtnEffect>();
	}
	IEnumerator loadRubber3 () {
		GameObject.Find("rubber3").GetComponent<Renderer>().sortingOrder = 5;
		iTween.MoveTo(GameObject.Find("rubber3"), iTween.Hash("x", 2.502673f, "y",-0.1340618f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find("rubber4").AddComponent<Drag>();
		GameObject.Find("rubber4").AddComponent<ScaleBtnEffect>();
	}
	IEnumerator loadRubber4 () {
		GameObject.Find("rubber4").GetComponent<Renderer>().sortingOrder = 5;
		iTween.MoveTo(GameObject.Find("rubber4"), iTween.Hash("x", 0.2979276f, "y", -0.5386076f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.7f);
		// Parenting the rubbers to the truck makes them travel with it when closeShutter moves the
		// truck to x 8.5.
		GameObject.Find("rubber1").transform.parent = GameObject.Find("truck").transform;
		GameObject.Find("rubber2").transform.parent = GameObject.Find("truck").transform;
		GameObject.Find("rubber3").transform.parent = GameObject.Find("truck").transform;
		GameObject.Find("rubber4").transform.parent = GameObject.Find("truck").transform;
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1); 
		// Showing ind3 and re-enabling the handle here lets the second press, countHandle 2, run
		// closeShutter.
		GameObject.Find("btnHandle").GetComponent<tk2dButton>().enabled = true;

	}
	
	/// <summary>
	/// Called once, from closeShutter, after the shutter has finished closing.
	/// </summary>
	void  celebrations (){
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
	}
	
	void  Update (){
		
	}
}
