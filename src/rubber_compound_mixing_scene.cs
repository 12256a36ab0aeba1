/*
 * A Unity scene script that plays a scripted sequence. Compounds slide in, then a banner and a
 * doctor sprite enter, then a rod and hook pick up and drop four items one at a time: oil,
 * rubbers, wax and object. Each item's button is enabled only at the end of the previous step, so
 * the order is fixed. Control passes through iTween oncomplete callbacks, Invoke and
 * StartCoroutine by method name, and the handlers oil_button, rubbers_button, wax_button and
 * object_button, which nothing in this class calls. There are no fields, and every object is
 * looked up by name with GameObject.Find on each use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Renaming a scene object, or a method used as a string callback, breaks the chain at run time. A
/// failed Find returns null, and the GetComponent that follows then throws.
/// </summary>
public class rubber_compound_mixing_scene : MonoBehaviour {

/// <summary>
/// Disables all four buttons so none can be pressed during the intro. Start_action runs once the 5
/// second slide of compounds to x=0 ends.
/// </summary>
void Start(){
GameObject.Find("oil_button").GetComponent<tk2dButton>().enabled = false;
GameObject.Find("rubbers_button").GetComponent<tk2dButton>().enabled = false;
GameObject.Find("wax_button").GetComponent<tk2dButton>().enabled = false;
GameObject.Find("object_button").GetComponent<tk2dButton>().enabled = false;
// oncompletetarget is set because iTween otherwise sends the oncomplete message to the moved
// object, which has no Start_action.
iTween.MoveTo(GameObject.Find("compounds"),iTween.Hash("x",0f,"time",5f, "easetype",iTween.EaseType.linear, "oncomplete","Start_action", "oncompletetarget",gameObject));
}

void Start_action(){
// The 0.25 second Invoke delay matches the 0.25 second delay on the banner and doctor tweens, so
// the tuning sound starts with their motion.
GameObject.Find("wheels_sound").GetComponent<AudioSource>().Stop();
Invoke("sound",0.25f);
iTween.MoveTo(GameObject.Find("banner"),iTween.Hash("x",-3.039538f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
// Only the doctor tween has an oncomplete, so doctor_action1 fires once, 0.25 + 1 = 1.25 seconds
// after Start_action.
iTween.MoveTo(GameObject.Find("doctor"),iTween.Hash("x",3.356563f,"delay",0.25f,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","doctor_action1", "oncompletetarget",gameObject));
}

void sound(){
GameObject.Find("tuning").GetComponent<AudioSource>().Play();
}

void doctor_action1(){
GameObject.Find("banner").AddComponent<ArrowEffect>();
GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Play();
GameObject.Find("pick_compounds").GetComponent<AudioSource>().Play();
// The doctor animation and the pick_compounds audio run for 3 seconds before doctor_action2 stops
// the animation.
Invoke("doctor_action2",3f);
}

void doctor_action2(){
GameObject.Find("tuning").GetComponent<AudioSource>().Play();
GameObject.Find("doctor").GetComponent<tk2dSpriteAnimator>().Stop();
// Banner and doctor leave in 1 second with easeInBack, mirroring their easeOutBack entry.
iTween.MoveTo(GameObject.Find("banner"),iTween.Hash("x",-7.04f,"time",1f,"easetype",iTween.EaseType.easeInBack));
iTween.MoveTo(GameObject.Find("doctor"),iTween.Hash("x",6.58f,"time",1f,"easetype",iTween.EaseType.easeInBack));
// The 1.25 second delay starts the rod 0.25 seconds after the exits finish. It reaches x=4 after
// 1.25 + 2.5 = 3.75 seconds and then calls rod_action.
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4f,"delay",1.25f,"time",2.5f,"easetype",iTween.EaseType.linear,"oncomplete","rod_action", "oncompletetarget",gameObject));
}

void rod_action(){
// Only the oil button is unlocked here; every later button is unlocked by the coroutine of the
// item before it.
GameObject.Find("oil_button").GetComponent<tk2dButton>().enabled = true;
GameObject.Find("oil_button").AddComponent<ButtonEffect>();
}

void oil_button(){
// Stops any iTween on the button and zeroes its rotation so it is carried level. Disabling the
// tk2dButton keeps a second press from starting the coroutine again.
iTween.Stop(GameObject.Find("oil_button"));
GameObject.Find("oil_button").transform.localRotation = Quaternion.Euler(0,0,0);
GameObject.Find("oil_button").GetComponent<tk2dButton>().enabled = false;
StartCoroutine("oil_button_action");
}

/// <summary>
/// Each wait equals the longest tween started just before it, so steps don't overlap. After the
/// hook and rod_piece rotations (0.75 and 1 second), the wait is 1 second.
/// </summary>
IEnumerator oil_button_action(){
yield return new WaitForSeconds(0.25f);
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",-1.1f,"time",2f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(2f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-69.3f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",26.8f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
GameObject.Find("pick").GetComponent<AudioSource>().Play();
// Parenting the button to the hook makes it follow the hook's rotation and the rod's movement. The
// localPosition that follows is an offset in the hook's space.
GameObject.Find("oil_button").transform.parent = GameObject.Find("hook").transform;
GameObject.Find("oil_button").transform.localPosition = new Vector2(0.1095302f,-0.7372772f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-8f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",1.82f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-57.85f,"time",0.75f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.75f);
// The sorting order is raised to 11 before the drop. The button is then reparented to background
// so it stays put when the hook and rod move away.
GameObject.Find("oil_button").GetComponent<Renderer>().sortingOrder = 11;
GameObject.Find("oil_button").transform.parent = GameObject.Find("background").transform;
// Only y is tweened, so the button falls straight down from where the hook released it.
iTween.MoveTo(GameObject.Find("oil_button"),iTween.Hash("y",-0.37f,"time",0.5f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.25f);
// drop_metal plays halfway through the 0.5 second fall.
GameObject.Find("drop_metal").GetComponent<AudioSource>().Play();
yield return new WaitForSeconds(0.25f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
celebrations();
yield return new WaitForSeconds(2.5f);
// DepthMask1's collider is disabled here, re-enabled at the start of the rubbers and wax handlers,
// and disabled again at the end of their coroutines.
GameObject.Find("DepthMask1").GetComponent<BoxCollider>().enabled = false;
yield return new WaitForSeconds(0.5f);
GameObject.Find("rubbers_button").GetComponent<tk2dButton>().enabled = true;
yield return new WaitForSeconds(0.5f);
// The effects go on rubber1_button and rubber2_button, while presses go through the single
// rubbers_button. Its BoxCollider is reshaped here, after it has already been enabled.
GameObject.Find("rubber1_button").AddComponent<ButtonEffect>();
GameObject.Find("rubber2_button").AddComponent<ButtonEffect>();
GameObject.Find("rubbers_button").GetComponent<BoxCollider>().center = new Vector2(-1.491692f, -0.7643375f);
GameObject.Find("rubbers_button").GetComponent<BoxCollider>().size = new Vector2(1.665715f, 0.9506874f);
}

void rubbers_button(){
// Stops the effects on both rubber sprites, because that is where they were attached, not on
// rubbers_button itself.
iTween.Stop(GameObject.Find("rubber1_button"));
GameObject.Find("rubber1_button").transform.localRotation = Quaternion.Euler(0,0,0);
iTween.Stop(GameObject.Find("rubber2_button"));
GameObject.Find("rubber2_button").transform.localRotation = Quaternion.Euler(0,0,0);
GameObject.Find("rubbers_button").GetComponent<tk2dButton>().enabled = false;
GameObject.Find("DepthMask1").GetComponent<BoxCollider>().enabled = true;
StartCoroutine("rubbers_button_action");
}

IEnumerator rubbers_button_action(){
yield return new WaitForSeconds(0.25f);
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",0.65f,"time",2f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(2f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-29.33f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",21.1f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
GameObject.Find("pick").GetComponent<AudioSource>().Play();
// The whole rubbers_button object, with both rubbers, is carried at local offset (1.17, 0.53).
GameObject.Find("rubbers_button").transform.parent = GameObject.Find("hook").transform;
GameObject.Find("rubbers_button").transform.localPosition = new Vector2(1.17f,0.53f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-18.05f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",1.5f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-31.64f,"time",0.75f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.75f);
GameObject.Find("rubber1_button").GetComponent<Renderer>().sortingOrder = 11;
// Different orders, 11 and 12, draw rubber2 above rubber1 once they are set down.
GameObject.Find("rubber2_button").GetComponent<Renderer>().sortingOrder = 12;
GameObject.Find("rubbers_button").transform.parent = GameObject.Find("background").transform;
iTween.MoveTo(GameObject.Find("rubbers_button"),iTween.Hash("y",-0.73f,"time",0.5f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.25f);
GameObject.Find("drop_metal").GetComponent<AudioSource>().Play();
yield return new WaitForSeconds(0.25f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
// This return also resets rod_piece to -8. The pick left it at -18.05, whereas the oil and wax
// picks end with rod_piece already at -8.
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-8f,"time",1f,"easetype",iTween.EaseType.linear));
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
celebrations();
yield return new WaitForSeconds(2.5f);
// ButtonEffect is added before the wax button is enabled, the reverse of the oil unlock in
// rod_action.
GameObject.Find("wax_button").AddComponent<ButtonEffect>();
GameObject.Find("wax_button").GetComponent<tk2dButton>().enabled = true;
GameObject.Find("DepthMask1").GetComponent<BoxCollider>().enabled = false;
}

void wax_button(){
iTween.Stop(GameObject.Find("wax_button"));
GameObject.Find("wax_button").transform.localRotation = Quaternion.Euler(0,0,0);
GameObject.Find("wax_button").GetComponent<tk2dButton>().enabled = false;
// Same DepthMask1 toggle as in rubbers_button.
GameObject.Find("DepthMask1").GetComponent<BoxCollider>().enabled = true;
StartCoroutine("wax_button_action");
}

IEnumerator wax_button_action(){
yield return new WaitForSeconds(0.25f);
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",2.04f,"time",2f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(2f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-42.9f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",30.2f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
GameObject.Find("pick").GetComponent<AudioSource>().Play();
GameObject.Find("wax_button").transform.parent = GameObject.Find("hook").transform;
GameObject.Find("wax_button").transform.localPosition = new Vector2(0.09318976f,-0.5264072f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-8f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",1.82f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-57.85f,"time",0.75f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.75f);
GameObject.Find("wax_button").GetComponent<Renderer>().sortingOrder = 11;
GameObject.Find("wax_button").transform.parent = GameObject.Find("background").transform;
iTween.MoveTo(GameObject.Find("wax_button"),iTween.Hash("y",-0.29f,"time",0.5f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.25f);
GameObject.Find("drop_metal").GetComponent<AudioSource>().Play();
yield return new WaitForSeconds(0.25f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
celebrations();
yield return new WaitForSeconds(2.5f);
// object_button never re-enables DepthMask1, so it stays disabled from the end of the wax
// sequence.
GameObject.Find("object_button").AddComponent<ButtonEffect>();
GameObject.Find("object_button").GetComponent<tk2dButton>().enabled = true;

}

/// <summary>
/// Last handler; its coroutine ends by leaving the scene.
/// </summary>
void object_button(){
iTween.Stop(GameObject.Find("object_button"));
GameObject.Find("object_button").transform.localRotation = Quaternion.Euler(0,0,0);
GameObject.Find("object_button").GetComponent<tk2dButton>().enabled = false;
StartCoroutine("object_button_action");
}

IEnumerator object_button_action(){
yield return new WaitForSeconds(0.25f);
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",4.28f,"time",2f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(2f);
// Modulo 360, 280.3 equals -79.7 and 389.56 equals 29.56.
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",280.3f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",389.56f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
GameObject.Find("pick").GetComponent<AudioSource>().Play();
GameObject.Find("object_button").transform.parent = GameObject.Find("hook").transform;
GameObject.Find("object_button").transform.localPosition = new Vector2(0.07965447f,-0.7359316f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("rod_piece"),iTween.Hash("z",-8f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",1.82f,"time",1f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(1f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-57.85f,"time",0.75f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.75f);
GameObject.Find("object_button").GetComponent<Renderer>().sortingOrder = 11;
GameObject.Find("object_button").transform.parent = GameObject.Find("background").transform;
iTween.MoveTo(GameObject.Find("object_button"),iTween.Hash("y",-0.29f,"time",0.5f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.25f);
GameObject.Find("drop_metal").GetComponent<AudioSource>().Play();
// compounds is destroyed as the last item lands.
Destroy(GameObject.Find("compounds"));
yield return new WaitForSeconds(0.25f);
iTween.RotateTo(GameObject.Find("hook"),iTween.Hash("z",-120f,"time",0.75f,"easetype",iTween.EaseType.linear));
// Unlike the earlier returns, the rod moves off to x=8.4 over 2.5 seconds, and celebrations starts
// at once without waiting for it.
iTween.MoveTo(GameObject.Find("rod"),iTween.Hash("x",8.4f,"time",2.5f,"easetype",iTween.EaseType.linear));
celebrations();
yield return new WaitForSeconds(2.5f);
// Loads build index 1 as soon as the 2.5 second rod exit ends.
Application.LoadLevel(1);
}

/// <summary>
/// Plays the "great" audio and the taskparticles burst, once after each of the four items.
/// </summary>
void celebrations(){
GameObject.Find("great").GetComponent<AudioSource>().Play();
GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
}

/// <summary>
/// Empty; all timing comes from tweens, Invoke and coroutines.
/// </summary>
void Update(){

}

}
