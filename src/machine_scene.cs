/*
 * Drives one fixed, timed sequence in a scene. An intro slides a banner and a doctor figure in and
 * out. A rod-and-hook rig then picks up four items one after another and drops them into place.
 * After that, a gas button is pressed twice and a wheel is spun before another scene loads. Each
 * step is started by an iTween oncomplete callback, an Invoke or a button press, and each item
 * coroutine ends by enabling the next button, so after Start disables all six only one button is
 * enabled at a time. Objects are looked up by exact name with GameObject.Find on every use.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class machine_scene : MonoBehaviour 
{
	/// <summary>
	/// Number of btnGas presses, set to zero in Start and read only in btnGas: 1 starts the fire
	/// and steam, 2 stops them and unlocks the wheel.
	/// </summary>
	private int count;

	void Start() 
	{
		count = 0;

		// Alpha 0 makes both prompt sprites invisible until the sequence reaches the gas and wheel
		// steps, which set alpha back to 1.
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

		// All six buttons start disabled; the chain enables them one at a time, starting with
		// rubber_button in rod_action.
		GameObject.Find("oil_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("rubber_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("wax_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("object_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("wheel_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnGas").GetComponent<tk2dButton>().enabled = false;

		// Delayed 0.25 s so the sound starts together with the two tweens below, which use the
		// same delay.
		Invoke("sound", 0.25f);

		iTween.MoveTo(GameObject.Find("banner"),iTween.Hash("x",-3.21f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		// The callback is sent to this object, so doctor_action1 runs when the doctor lands, 0.25
		// s delay plus 1 s move after Start.
		iTween.MoveTo(GameObject.Find("doctor"),iTween.Hash("x",3.350586f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","doctor_action1","oncompletetarget",gameObject));
	}

	void sound()
	{
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Animates the doctor and plays the pick_compounds clip, then hands off to doctor_action2
	/// after a fixed 3 s hold.
	/// </summary>
	void doctor_action1()
	{
		GameObject.Find("banner").AddComponent<ArrowEffect>();

		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Play();

		GameObject.Find("pick_compounds").GetComponent<AudioSource>().Play();

		Invoke("doctor_action2",3f);
	}

	void doctor_action2()
	{
		GameObject.Find("tuning").GetComponent<AudioSource>().Play();

		// Stops the animator that doctor_action1 started, so the doctor is still while it slides
		// out.
		GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Stop();

		iTween.MoveTo(GameObject.Find("banner"),iTween.Hash("x",-7.04f,"time",1f,"easetype",iTween.EaseType.easeInBack));
		// Only the doctor's tween carries the callback; both tweens last 1 s, so doctor_action3
		// runs once both have left.
		iTween.MoveTo(GameObject.Find("doctor"),iTween.Hash("x",6.58f,"time",1f,"easetype",iTween.EaseType.easeInBack,"oncomplete","doctor_action3","oncompletetarget",gameObject));
	}

	void doctor_action3()
	{
		iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",-4.154595f,"time",1f,"easetype",iTween.EaseType.linear));
		// The rod's completion calls rod_action, so the first item becomes pressable only after
		// the rod reaches x 4.
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","rod_action","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Unlocks the first item; each later item gets its ButtonEffect and enabled state at the end
	/// of the previous item's coroutine.
	/// </summary>
	void rod_action()
	{
		GameObject.Find("rubber_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rubber_button").AddComponent<ButtonEffect>();
	}

	/// <summary>
	/// Nothing in this class calls this method directly. It stops tweens on the button and zeroes
	/// its rotation, so the pickup offsets in the coroutine apply to an upright item. It then
	/// disables the button so it stops responding while the sequence runs.
	/// </summary>
	void rubber_button()
	{
		iTween.Stop(GameObject.Find("rubber_button"));

		GameObject.Find("rubber_button").transform.localRotation = Quaternion.Euler(0f,0f,0f);

		GameObject.Find("rubber_button").GetComponent<tk2dButton>().enabled = false;

		// Started by name string, so this string must match the coroutine's method name.
		StartCoroutine("rubber_button_action");
	}

	/// <summary>
	/// Each wait matches the tweens just started, so steps run back to back. The waits are 0.25 + 2
	/// + 1 + 1 + 1 + 1 + 0.25 + 0.25 + 1 = 7.75 s to celebrations, and 10.25 s before oil_button is
	/// enabled.
	/// </summary>
	IEnumerator rubber_button_action()
	{
		yield return new WaitForSeconds(0.25f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.05f,"time",2f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		
		// The hook finishes in 0.75 s and rod_piece in 1 s; the following 1 s wait covers the
		// longer one.
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-92.4445f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",20.4511f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("pick").GetComponent<AudioSource>().Play();
		
		// Parenting to the hook makes the item follow the hook's later rotations and the rod's
		// moves; the local position then sets it at a fixed offset in hook space.
		GameObject.Find("rubber_button").transform.parent = GameObject.Find("hook").transform;
		
		GameObject.Find("rubber_button").transform.localPosition = new Vector2(0.1836977f,-0.8520076f);
		
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-128.6617f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",2.4114f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",1.96f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-91.82999f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",23.56f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		// Assigning parent keeps the world position, so the item is released where the hook left
		// it and then falls to its resting y.
		GameObject.Find("rubber_button").transform.parent = GameObject.Find("background").transform;

		iTween.MoveTo(GameObject.Find("rubber_button"),iTween.Hash("y",-1.17f,"time",0.5f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.25f);
		
		// The drop sound plays halfway through the 0.5 s fall.
		GameObject.Find("drop_metal").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(0.25f);

		// The rig returns to its idle pose and the rod to x 4, where rod_action found it, ready
		// for the next item.
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-8f,"time",1f,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		celebrations();
		
		yield return new WaitForSeconds(2.5f);
		
		// Hands control to the next item; the wax and object sequences end the same way.
		GameObject.Find("oil_button").AddComponent<ButtonEffect>();
		GameObject.Find("oil_button").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Same steps as rubber_button, applied to the oil item.
	/// </summary>
	void oil_button()
	{
		iTween.Stop(GameObject.Find("oil_button"));
		
		GameObject.Find("oil_button").transform.localRotation = Quaternion.Euler(0f,0f,0f);
		
		GameObject.Find("oil_button").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine("oil_button_action");
	}

	/// <summary>
	/// Same shape as rubber_button_action but with other rig angles and drop height; after the grab
	/// it also tilts the item on the hook.
	/// </summary>
	IEnumerator oil_button_action()
	{
		yield return new WaitForSeconds(0.25f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.22f,"time",2f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",263.9f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",382.1601f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("pick").GetComponent<AudioSource>().Play();
		
		GameObject.Find("oil_button").transform.parent = GameObject.Find("hook").transform;
		
		GameObject.Find("oil_button").transform.localPosition = new Vector2(0.1702843f,-0.6677127f);
		
		// The rotation is local to the hook, so the tilt is kept as the hook turns.
		GameObject.Find("oil_button").transform.localRotation = Quaternion.Euler(0f,0f,-36.3126f);

		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",230.8f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",370.2001f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",1.96f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-91.82999f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",23.56f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("oil_button").transform.parent = GameObject.Find("background").transform;

		iTween.MoveTo(GameObject.Find("oil_button"),iTween.Hash("y",-1.16f,"time",0.5f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.25f);
		
		GameObject.Find("drop_metal").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(0.25f);

		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-8f,"time",1f,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		celebrations();
	
		yield return new WaitForSeconds(2.5f);
		
		GameObject.Find("wax_button").AddComponent<ButtonEffect>();
		GameObject.Find("wax_button").GetComponent<tk2dButton>().enabled = true;
	}
	
	/// <summary>
	/// Same steps as rubber_button, applied to the wax item.
	/// </summary>
	void wax_button()
	{
		iTween.Stop(GameObject.Find("wax_button"));
		
		GameObject.Find("wax_button").transform.localRotation = Quaternion.Euler(0f,0f,0f);
		
		GameObject.Find("wax_button").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine("wax_button_action");
	}
	
	/// <summary>
	/// During the pickup the rod moves on from -1.22 to -1.49 over 2 s, then snaps back to -1.22 in
	/// 0.25 s after the grab. The waits total 8.75 s to celebrations.
	/// </summary>
	IEnumerator wax_button_action()
	{
		yield return new WaitForSeconds(0.25f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.22f,"time",2f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.49f,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",277.14f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",382.1601f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		
		GameObject.Find("pick").GetComponent<AudioSource>().Play();
		
		GameObject.Find("wax_button").transform.parent = GameObject.Find("hook").transform;
		
		GameObject.Find("wax_button").transform.localPosition = new Vector2(0.2035141f,-0.7653987f);

		// The 0.25 s return runs in parallel with the hook and rod_piece turning back.
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.22f,"time",0.25f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",230.8f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",370.2001f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",1.96f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-91.82999f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",23.56f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("wax_button").transform.parent = GameObject.Find("background").transform;

		iTween.MoveTo(GameObject.Find("wax_button"),iTween.Hash("y",-1.103948f,"time",0.5f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.25f);
		
		GameObject.Find("drop_metal").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(0.25f);

		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-8f,"time",1f,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		celebrations();
		
		yield return new WaitForSeconds(2.5f);
		
		GameObject.Find("object_button").AddComponent<ButtonEffect>();
		GameObject.Find("object_button").GetComponent<tk2dButton>().enabled = true;
	}
	
	/// <summary>
	/// Same steps as rubber_button, applied to the last item.
	/// </summary>
	void object_button()
	{
		iTween.Stop(GameObject.Find("object_button"));
		
		GameObject.Find("object_button").transform.localRotation = Quaternion.Euler(0f,0f,0f);
		
		GameObject.Find("object_button").GetComponent<tk2dButton>().enabled = false;
		
		StartCoroutine("object_button_action");
	}
	
	/// <summary>
	/// After the drop the rod leaves to x 8.43 over 1.5 s instead of returning to 4, and the hook
	/// and rod_piece turn faster. Celebrations fire 0.5 s into that exit. The sequence ends by
	/// showing indication1 and enabling btnGas rather than another item.
	/// </summary>
	IEnumerator object_button_action()
	{
		yield return new WaitForSeconds(0.25f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.22f,"time",2f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.49f,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",274.49f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",383.56f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		
		GameObject.Find("pick").GetComponent<AudioSource>().Play();
		
		GameObject.Find("object_button").transform.parent = GameObject.Find("hook").transform;
		
		GameObject.Find("object_button").transform.localPosition = new Vector2(0.1100246f,-0.6729066f);
		
		GameObject.Find("object_button").transform.localRotation = Quaternion.Euler(0f,0f,11.2525f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.22f,"time",0.25f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",230.8f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",370.2001f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",1.96f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-91.82999f,"time",0.75f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",23.56f,"time",1f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("object_button").transform.parent = GameObject.Find("background").transform;

		iTween.MoveTo(GameObject.Find("object_button"),iTween.Hash("y",-1.167782f,"time",0.5f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.25f);
		
		GameObject.Find("drop_metal").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(0.25f);

		iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.5f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-8f,"time",0.75f,"easetype",iTween.EaseType.linear));

		iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",8.43f,"time",1.5f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);
		
		celebrations();
		
		yield return new WaitForSeconds(2.5f);
		
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		
		GameObject.Find("btnGas").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Every press hides the prompt and disables the button. The first press starts fire and steam
	/// and schedules btnGasIndication 4 s later to re-enable it. The second press stops both and
	/// unlocks the wheel. Only btnGasIndication re-enables the button, so count reaches at most 2
	/// here.
	/// </summary>
	void btnGas()
	{
		count++;
		
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		
		GameObject.Find("btnGas").GetComponent<tk2dButton>().enabled = false;

		if(count == 1)
		{
		GameObject.Find("btnGas").transform.localRotation = Quaternion.Euler(0f,0f,0f);

		GameObject.Find("fireParticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("steamParticles").GetComponent<ParticleSystem>().Play();

		Invoke("btnGasIndication",4);
		}
		
		if(count == 2)
		{
		// A half turn marks the second press; the first press sets the rotation back to 0.
		GameObject.Find("btnGas").transform.localRotation = Quaternion.Euler(0f,0f,180f);
			
		GameObject.Find("fireParticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("steamParticles").GetComponent<ParticleSystem>().Stop();

		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		
		// Unlike the items, the wheel gets no ButtonEffect and no prompt tweening.
		GameObject.Find("wheel_button").GetComponent<tk2dButton>().enabled = true;
		}
	}

	/// <summary>
	/// The wheel loops toward z -1500 at speed 100, so iTween derives the duration from the angle
	/// rather than a fixed time. It keeps turning until the next scene loads.
	/// </summary>
	void wheel_button()
	{
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		
		GameObject.Find("wheel_button").GetComponent<tk2dButton>().enabled = false;

		iTween.RotateTo(GameObject.Find("wheel_button"),iTween.Hash("z",-1500f,"speed",100f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	
		StartCoroutine("wheel_button_action");
	}

	/// <summary>
	/// Runs 4 s after the first btnGas press and brings back the button and its prompt for the
	/// second press.
	/// </summary>
	void btnGasIndication()
	{
		GameObject.Find("btnGas").GetComponent<tk2dButton>().enabled = true;

		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}

	/// <summary>
	/// Celebrates 1 s after the wheel starts spinning, then loads the scene at build index 8 after
	/// 3 s more.
	/// </summary>
	IEnumerator wheel_button_action()
	{
		yield return new WaitForSeconds(1f);

		celebrations();

		yield return new WaitForSeconds(3f);

		Application.LoadLevel(8);
	}

	/// <summary>
	/// Shared success feedback, used after each item drop and after the wheel starts: the great
	/// clip plus the taskparticles system.
	/// </summary>
	void celebrations()
	{
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
	}

	void Update()
	{

	}
}
