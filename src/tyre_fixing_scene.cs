/*
 * Runs a scripted tyre-fitting tutorial as one chain of timed steps: fitting the first wheel, then
 * the second, a choice among the rym buttons, tightening with the screwdriver, and finally driving
 * the truck away and loading another level. Each step starts the next one through an iTween
 * oncomplete callback named by string, an Invoke with a delay, or a coroutine, so the order is
 * fixed. Buttons and draggable pieces are switched on only when their step arrives. The chosen rym
 * value is kept in GameManager.Instance.rym and later picks which nuts object to show, while count
 * tracks how often the screwdriver has been used.
 */
using System.Collections;
using UnityEngine;

public class tyre_fixing_scene : MonoBehaviour
{
  /// <summary>
  /// Four alternative nut sets, all hidden in Start; screw_button shows only the one whose number
  /// equals GameManager.Instance.rym.
  /// </summary>
  public GameObject nuts_1;
  public GameObject nuts_2;
  public GameObject nuts_3;
  public GameObject nuts_4;
  /// <summary>
  /// Number of screwDriver calls in this scene; the values 1 and 2 each start a tightening routine,
  /// and higher values start nothing.
  /// </summary>
  private int count;

  private void Start()
  {
    // Resets both the local counter and the shared GameManager fields. With rym at 0, none of the
    // nut sets matches until a rym button sets it.
    this.count = 0;
    this.nuts_1.SetActive(false);
    this.nuts_2.SetActive(false);
    this.nuts_3.SetActive(false);
    this.nuts_4.SetActive(false);
    GameManager.Instance.screwed = false;
    GameManager.Instance.rym = 0;
        // Disables the interactive pieces up front so none can be pressed before the step that
        // enables it.
        GameObject.Find("rym1_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("rym3_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("rym4_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("screw_button").GetComponent<tk2dButton>().enabled = false;
    // Zero scale hides the screw button; banner3_action3 later grows it to 1.5.
    GameObject.Find("screw_button").transform.localScale = new Vector2(0.0f, 0.0f);
        GameObject.Find("truck").GetComponent<tk2dButton>().enabled = false;
        // Alpha 0 makes the indication sprites invisible while they keep their place; only
        // indication3 is shown again, in banner4_action3.
        GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.0f);
        GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.0f);
        GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.0f);
    // Invoke calls sound by name after 0.25 s, the same delay the banner1 slide-in waits, so the
    // clip starts with the movement.
    this.Invoke("sound", 0.25f);
    // Start of the chain: when the slide-in finishes, iTween calls banner1_action1 on this object.
    iTween.MoveTo(GameObject.Find("banner1"), iTween.Hash("x", 3.127834f, "delay", 0.25f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "banner1_action1", "oncompletetarget", this.gameObject));
  }

  private void sound()
  {
        GameObject.Find("tuning").GetComponent<AudioSource>().Play();
  }

  /// <summary>
  /// Every banner goes through the same steps. It slides in, then gets an ArrowEffect and plays its
  /// voice clip. After 3 s it slides back out to x 6.77 with easeInBack, and its action3 begins the
  /// next stage.
  /// </summary>
  private void banner1_action1()
  {
        GameObject.Find("banner1").AddComponent<ArrowEffect>();
        GameObject.Find("drag_wheel").GetComponent<AudioSource>().Play();
    this.Invoke("banner1_action2", 3f);
  }

  private void banner1_action2()
  {
        GameObject.Find("tuning").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("banner1"), iTween.Hash("x", 6.77f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "banner1_action3", "oncompletetarget", this.gameObject));
  }

  private void banner1_action3()
  {
        GameObject.Find("button-3").GetComponent<AudioSource>().Play();
        // Brings tyre1 in. Its Drag and ScaleBtnEffect are added only in tyre1_action1, after this
        // move ends.
        iTween.MoveTo(GameObject.Find("tyre1"), iTween.Hash("x", 3.235036f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "tyre1_action1", "oncompletetarget", this.gameObject));
  }

  private void tyre1_action1()
  {
        GameObject.Find("tyre1").AddComponent<Drag>();
        GameObject.Find("tyre1").AddComponent<ScaleBtnEffect>();
  }

  /// <summary>
  /// Public, so it can be called from outside this class. It moves tyre1 linearly over 1 s to its
  /// fitted local position and continues with tyre1_action2.
  /// </summary>
  public void tyre1()
  {
        iTween.MoveTo(GameObject.Find("tyre1"), iTween.Hash("x", -1.536227f, "y", -0.9837403f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "tyre1_action2", "oncompletetarget", this.gameObject));
  }

  /// <summary>
  /// Waits 0.1 s, celebrates, then waits 2.5 s more, so tyre2 starts entering 2.6 s after tyre1
  /// lands.
  /// </summary>
  private IEnumerator tyre1_action2()
  {
    yield return new WaitForSeconds(0.1f);
    this.celebrations();
    yield return new WaitForSeconds(2.5f);
        GameObject.Find("button-3").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("tyre2"), iTween.Hash("x", -3.78f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "tyre2_action1", "oncompletetarget", this.gameObject));
  }

  private void tyre2_action1()
  {
        GameObject.Find("tyre2").AddComponent<Drag>();
        GameObject.Find("tyre2").AddComponent<ScaleBtnEffect>();
  }

  /// <summary>
  /// Same as tyre1 for the second wheel; its completion leads on to banner2 and the rym choice.
  /// </summary>
  public void tyre2()
  {
        iTween.MoveTo(GameObject.Find("tyre2"), iTween.Hash("x", 1.717659f, "y", -1.22718f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "tyre2_action2", "oncompletetarget", this.gameObject));
  }

  private IEnumerator tyre2_action2()
  {
    yield return new WaitForSeconds(0.1f);
    this.celebrations();
    yield return new WaitForSeconds(2.5f);
        GameObject.Find("tuning").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("banner2"), iTween.Hash("x", 3.127834f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "banner2_action1", "oncompletetarget", this.gameObject));
  }

  private void banner2_action1()
  {
        GameObject.Find("banner2").AddComponent<ArrowEffect>();
        GameObject.Find("choose_rym").GetComponent<AudioSource>().Play();
    this.Invoke("banner2_action2", 3f);
  }

  private void banner2_action2()
  {
        GameObject.Find("tuning").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("banner2"), iTween.Hash("x", 6.77f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "banner2_action3", "oncompletetarget", this.gameObject));
  }

  /// <summary>
  /// End of banner2: only from here on can the rym buttons be pressed.
  /// </summary>
  private void banner2_action3()
  {
        GameObject.Find("rym1_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("rym3_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("rym4_button").GetComponent<tk2dButton>().enabled = true;
  }

  /// <summary>
  /// Each rymN_button destroys the whole rym_buttons group so a second choice cannot be made. It
  /// stores N in GameManager.Instance.rym, swaps both tyre sprites to a matching pair by sprite
  /// name, celebrates, and after 2.5 s continues with rym_button_action. For example, rym3_button
  /// stores 3, shows sprite "2" on tyre2 and "b" on tyre1, and later lets screw_button show nuts_3.
  /// </summary>
  private void rym1_button()
  {
        Object.Destroy(GameObject.Find("rym_buttons"));
    GameManager.Instance.rym = 1;
        GameObject.Find("tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre2").GetComponent<tk2dSprite>().GetSpriteIdByName("3"));
        GameObject.Find("tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre1").GetComponent<tk2dSprite>().GetSpriteIdByName("bb"));
    this.celebrations();
    this.Invoke("rym_button_action", 2.5f);
  }

  private void rym2_button()
  {
        Object.Destroy(GameObject.Find("rym_buttons"));
    GameManager.Instance.rym = 2;
        GameObject.Find("tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre2").GetComponent<tk2dSprite>().GetSpriteIdByName("1"));
        GameObject.Find("tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre1").GetComponent<tk2dSprite>().GetSpriteIdByName("bbb"));
    this.celebrations();
    this.Invoke("rym_button_action", 2.5f);
  }

  private void rym3_button()
  {
        Object.Destroy(GameObject.Find("rym_buttons"));
    GameManager.Instance.rym = 3;
        GameObject.Find("tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre2").GetComponent<tk2dSprite>().GetSpriteIdByName("2"));
        GameObject.Find("tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre1").GetComponent<tk2dSprite>().GetSpriteIdByName("b"));
    this.celebrations();
    this.Invoke("rym_button_action", 2.5f);
  }

  private void rym4_button()
  {
        Object.Destroy(GameObject.Find("rym_buttons"));
    GameManager.Instance.rym = 4;
        GameObject.Find("tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre2").GetComponent<tk2dSprite>().GetSpriteIdByName("4"));
        GameObject.Find("tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tyre1").GetComponent<tk2dSprite>().GetSpriteIdByName("a"));
    this.celebrations();
    this.Invoke("rym_button_action", 2.5f);
  }

  /// <summary>
  /// Shared continuation for all four rym buttons.
  /// </summary>
  private void rym_button_action()
  {
        GameObject.Find("tuning").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("banner3"), iTween.Hash("x", 3.127834f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "banner3_action1", "oncompletetarget", this.gameObject));
  }

  private void banner3_action1()
  {
        GameObject.Find("banner3").AddComponent<ArrowEffect>();
        GameObject.Find("press_button").GetComponent<AudioSource>().Play();
    this.Invoke("banner3_action2", 3f);
  }

  private void banner3_action2()
  {
        GameObject.Find("tuning").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("banner3"), iTween.Hash("x", 6.77f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "banner3_action3", "oncompletetarget", this.gameObject));
  }

  private void banner3_action3()
  {
        GameObject.Find("droom").GetComponent<AudioSource>().Play();
        // -720 degrees is two full turns over 0.5 s. It runs alongside the scale from 0 to 1.5,
        // and the button is enabled only when the rotation completes.
        iTween.RotateBy(GameObject.Find("screw_button"), iTween.Hash("z", -720f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "screw_button_action1", "oncompletetarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("screw_button"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
  }

  private void screw_button_action1()
  {
        GameObject.Find("screw_button").GetComponent<tk2dButton>().enabled = true;
  }

  /// <summary>
  /// Destroying the button prevents a second press. At most one check below matches, since rym
  /// holds a single value; if rym is still 0, no nuts appear.
  /// </summary>
  private void screw_button()
  {
        Object.Destroy(GameObject.Find("screw_button"));
    if (GameManager.Instance.rym == 1)
      this.nuts_1.SetActive(true);
    if (GameManager.Instance.rym == 2)
      this.nuts_2.SetActive(true);
    if (GameManager.Instance.rym == 3)
      this.nuts_3.SetActive(true);
    if (GameManager.Instance.rym == 4)
      this.nuts_4.SetActive(true);
    this.celebrations();
    // Slides the screwdriver in over 1.5 s; screwDrag makes it draggable only after that.
    iTween.MoveTo(GameObject.Find("screwDriver"), iTween.Hash("x", 4.16f, "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "screwDrag", "oncompletetarget", this.gameObject));
  }

  private void screwDrag()
  {
        GameObject.Find("screwDriver").AddComponent<Drag>();
        GameObject.Find("screwDriver").AddComponent<ScaleBtnEffect>();
  }

  /// <summary>
  /// Counter-driven dispatcher: the first call tightens the first wheel and the second call the
  /// second; any later call only increments count.
  /// </summary>
  public void screwDriver()
  {
    ++this.count;
    if (this.count == 1)
      this.StartCoroutine("tightTyre1");
    if (this.count != 2)
      return;
    this.StartCoroutine("tightTyre2");
  }

  /// <summary>
  /// Moves the driver to the first wheel and shakes it with a 0.2 s ping-pong rotation while the
  /// nut sound plays for 3 s. It then stops both, returns the driver to x 4.16, y 0.46, and adds
  /// Drag and ScaleBtnEffect again so it can be used a second time.
  /// </summary>
  private IEnumerator tightTyre1()
  {
        iTween.MoveTo(GameObject.Find("screwDriver"), iTween.Hash("x", -1.53f, "y", -1.01f, "time", 1f, "easetype", iTween.EaseType.linear));
    yield return new WaitForSeconds(1f);
        GameObject.Find("nutMachine").GetComponent<AudioSource>().Play();
        iTween.RotateFrom(GameObject.Find("screwDriver"), iTween.Hash("z", 41f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    yield return new WaitForSeconds(3f);
        // iTween.Stop ends the ping-pong rotation, which loops and so never completes on its own.
        iTween.Stop(GameObject.Find("screwDriver"));
        GameObject.Find("nutMachine").GetComponent<AudioSource>().Stop();
    yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(GameObject.Find("screwDriver"), iTween.Hash("x", 4.16f, "y", 0.46f, "time", 1f, "easetype", iTween.EaseType.linear));
    yield return new WaitForSeconds(1f);
        GameObject.Find("screwDriver").AddComponent<Drag>();
        GameObject.Find("screwDriver").AddComponent<ScaleBtnEffect>();
  }

  private IEnumerator tightTyre2()
  {
        // Unlike tightTyre1, this routine sets the driver's z rotation directly and moves it in
        // 0.5 s rather than 1 s.
        GameObject.Find("screwDriver").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 22.5f);
        iTween.MoveTo(GameObject.Find("screwDriver"), iTween.Hash("x", 1.7f, "y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
    yield return new WaitForSeconds(0.5f);
        GameObject.Find("nutMachine").GetComponent<AudioSource>().Play();
        iTween.RotateFrom(GameObject.Find("screwDriver"), iTween.Hash("z", 41f, "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    yield return new WaitForSeconds(3f);
        GameObject.Find("nutMachine").GetComponent<AudioSource>().Stop();
        iTween.Stop(GameObject.Find("screwDriver"));
    yield return new WaitForSeconds(0.2f);
        // Sends the driver to x 7.16 with no Drag added back, and the scene moves on to banner4
        // 2.5 s later.
        iTween.MoveTo(GameObject.Find("screwDriver"), iTween.Hash("x", 7.16f, "y", 0.46f, "time", 1f, "easetype", iTween.EaseType.linear));
    this.celebrations();
    this.Invoke("screw_button_action2", 2.5f);
  }

  private void screw_button_action2()
  {
        GameObject.Find("tuning").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("banner4"), iTween.Hash("x", 3.127834f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "banner4_action1", "oncompletetarget", this.gameObject));
  }

  private void banner4_action1()
  {
        GameObject.Find("banner4").AddComponent<ArrowEffect>();
        GameObject.Find("get_off").GetComponent<AudioSource>().Play();
    this.Invoke("banner4_action2", 3f);
  }

  private void banner4_action2()
  {
        GameObject.Find("tuning").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("banner4"), iTween.Hash("x", 6.77f, "time", 1f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "banner4_action3", "oncompletetarget", this.gameObject));
  }

  private void banner4_action3()
  {
        // Makes indication3 fully opaque and enables the truck button as the last interaction.
        GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("truck").GetComponent<tk2dButton>().enabled = true;
  }

  /// <summary>
  /// Disables the truck button first so it cannot start this sequence twice.
  /// </summary>
  private void truck_button()
  {
        GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.0f);
        GameObject.Find("truck").GetComponent<tk2dButton>().enabled = false;
        // Reparenting tyres and nuts under truck makes them follow the truck's moves below.
        GameObject.Find("tyres").transform.parent = GameObject.Find("truck").transform;
        GameObject.Find("nuts").transform.parent = GameObject.Find("truck").transform;
        // Two MoveTo calls on different axes. The y drop takes 1 s, and the x move starts after a
        // 1 s delay and takes 0.5 s, so next runs about 1.5 s after the press.
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("y", -0.47f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 7.75f, "delay", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "next", "oncompletetarget", this.gameObject));
        // -15000 degrees over 50 s is 300 degrees per second, looping, so the wheels keep turning
        // while the truck leaves.
        iTween.RotateTo(GameObject.Find("tyre1"), iTween.Hash("z", -15000f, "delay", 1f, "time", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("tyre2"), iTween.Hash("z", -15000f, "delay", 1f, "time", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
    this.Invoke("celebrations", 0.5f);
    this.Invoke("truck_sound", 1f);
  }

  private void truck_sound()
  {
        GameObject.Find("truck_sound").GetComponent<AudioSource>().Play();
  }

  /// <summary>
  /// Loads the scene at build index 15 through the index-based Application.LoadLevel call.
  /// </summary>
  private void next() => Application.LoadLevel(15);

  /// <summary>
  /// Shared feedback after each completed step: plays the great clip and the taskparticles effect.
  /// </summary>
  private void celebrations()
  {
        GameObject.Find("great").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
  }

  private void Update()
  {
  }
}
