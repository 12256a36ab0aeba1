/*
 * Lets the player drag a sprite by mouse or touch, with rules picked by the loaded scene index.
 * Pressing records the world offset between object and pointer and stores the object's position in
 * the static setPosOnUP. Each drag frame then puts the object at pointer plus offset and checks
 * whether that point lies inside the renderer bounds of rect1, or rect2 in scene 14. A hit calls
 * the named scene controller and removes this component or the whole object. Releasing a piece
 * that is still held snaps most pieces back to setPosOnUP, resumes paused tweens and hides hint
 * sprites.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, and this
/// attribute makes Unity add a BoxCollider2D when the component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]

public class Drag : MonoBehaviour {

	/// <summary>
	/// Used on level 6 only. furthestMouseX holds the largest mouse x reached so far. It is never
	/// reset, so it carries over between drags.
	/// </summary>
	float furthestMouseX,mouseX;
	public GameObject Rect1;

	private Vector3 screenPoint;  
	/// <summary>
	/// World offset from the pointer to the object at press time, added back on every drag frame so
	/// the piece keeps its grip point instead of jumping to the pointer. Example: an object at (3,
	/// 1) with the pointer mapping to (2, 0.5) gives (1, 0.5), so moving the pointer to (4, 0.5)
	/// places the object at (5, 1).
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Static, so one value is shared by every Drag instance: the position of whichever piece was
	/// pressed last, which OnMouseUp uses to return pieces.
	/// </summary>
	public static Vector2 setPosOnUP;

	/// <summary>
	/// The down and up events fire after the scene-specific work in every scene. The move event
	/// fires only inside the handled scene blocks, and in scene 6 only on frames where the piece
	/// advances.
	/// </summary>
	public  event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void OnMouseDown()
	{
		// Turning multi-touch off lets a single touch drive these mouse events while a piece is
		// held.
		Input.multiTouchEnabled = false;

		// Each GameObject.Find here and below needs an object with that exact name in the scene;
		// when none exists, Find returns null and the chained call throws.
		GameObject.Find ("pick").GetComponent<AudioSource>().Play ();

		if (Application.loadedLevel == 6)
		{
			// The screen y is a fixed value instead of the pointer's, so in this scene the piece
			// can follow only horizontal movement. OnMouseDrag uses the same value, so the offset
			// and the drag positions line up.
			offset = gameObject.transform.position -(Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, -0.9634294f, screenPoint.z)));	
			setPosOnUP=gameObject.transform.position;
			if(transform.name=="basket")
			{
				// The basket's tween is paused and its rotation zeroed so it is held upright;
				// OnMouseUp resumes the tween.
				iTween.Pause(gameObject);
				gameObject.transform.localRotation =Quaternion.Euler(0,0,0);
			}
		}
		if (Application.loadedLevel == 12)
		{
			offset = gameObject.transform.position -(Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, 2.166519f, screenPoint.z)));
			setPosOnUP=gameObject.transform.position;

			if(transform.name=="rod")
			{
				iTween.Pause(gameObject);
				// While the rod is held, hint indication1 is hidden (alpha 0) and indications 2 to
				// 4 are shown (alpha 1). The hit test or the release hides them again.
				GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
				GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
				GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
				GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			}
		}
		if (Application.loadedLevel == 13)
		{
			// Scenes 13, 14, 2 and 4 use the full pointer position, so pieces move on both axes.
			offset = gameObject.transform.position -(Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
			setPosOnUP=gameObject.transform.position;

			// A sheet or tube swaps hint indication1 for indication2, and the cover swaps
			// indication3 for indication2; release hides indication2 again.
			if(transform.name=="rubber_sheet2" || transform.name=="tube")
			{
				GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
				GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			}
			if(transform.name =="tube")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1.0f, 1.0f);
				GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			}
			if(transform.name =="cover")
			{
				GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
				GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			}
		}
		if (Application.loadedLevel == 14)
		{
			offset = gameObject.transform.position -(Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
			setPosOnUP=gameObject.transform.position;

			if(transform.name =="tyre1")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1.0f, 1.0f);
				GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			}
			if(transform.name =="tyre2")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1.0f, 1.0f);
				GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			}
			if(transform.name =="screwDriver")
			{
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1.0f, 1.0f);
				// Which hint shows depends on GameManager.Instance.screwed: indication1 before the
				// screwdriver's first drop sets it, indication2 afterward, matching the target
				// that OnMouseDrag will accept.
				if(!GameManager.Instance.screwed)
				{
					GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
				}
				if(GameManager.Instance.screwed)
				{
					GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
				}
			}
		}
		if (Application.loadedLevel == 2)
		{
			offset = gameObject.transform.position -(Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
			setPosOnUP=gameObject.transform.position;

			if(transform.tag == "rubber")
			{
				iTween.Pause(gameObject);
				// Sorting order 10 draws the held piece above the others. OnMouseUp lowers it
				// back, to 1 in scene 2 and 5 in scene 4.
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				gameObject.transform.localScale = new Vector2 (1.0f, 1.0f);
				GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			}
		}
		if (Application.loadedLevel == 4)
		{
			offset = gameObject.transform.position -(Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
			setPosOnUP=gameObject.transform.position;

			if(transform.tag == "rubber")
			{
				iTween.Pause(gameObject);
				gameObject.GetComponent<Renderer>().sortingOrder = 10;
				gameObject.transform.localScale = new Vector2 (1.0f, 1.0f);
				GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			}
		}

		// Fires in every scene, including ones with no block above.
		if (ActionDownEvent != null)
			ActionDownEvent.Invoke ();
	}

	void OnMouseDrag()
	{
		// The piece follows the mouse only when x passes furthestMouseX, so it moves rightward only.
		// ActionMoveEvent fires only on those frames.
		if (Application.loadedLevel == 6)
		{
			// Example: with furthestMouseX at 300, a pointer x of 280 leaves the piece in place,
			// while 320 moves it and raises the mark to 320.
			Vector3 curScreenPoint=new Vector3 (Input.mousePosition.x, -0.9634294f, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint)+offset;
			
			mouseX=Input.mousePosition.x;
			
			if(furthestMouseX< mouseX )
			{	      
				furthestMouseX=mouseX;
				gameObject.transform.position = curPosition;
				
				// These nested tests form one AND: the piece's pivot position, not its sprite
				// edges, must lie strictly inside rect1's renderer bounds on both axes, so a point
				// exactly on an edge misses. The same test repeats for each scene below.
				if(curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
				{
					if(curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
					{
						if(curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
						{
							if(curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
							{
								if(transform.name=="basket")
								{
									// Destroying this component stops later drag and release calls
									// for the basket, so it is not snapped back. Destroy takes
									// effect at the end of the frame, so the controller call below
									// still runs.
									Destroy(gameObject.GetComponent<Drag>());
									GameObject.Find ("compounds_shifting_scene").GetComponent<compounds_shifting_scene>().basket();
								}
							}
						}
					}
				}
				if (ActionMoveEvent != null)
					ActionMoveEvent.Invoke ();
			}   
		}
		if (Application.loadedLevel == 12)
		{
			Vector3 curScreenPoint=new Vector3 (Input.mousePosition.x, 2.166519f, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint)+offset;  
			// Unlike scene 6, the rod follows every drag frame in both directions, still only
			// horizontally.
			gameObject.transform.position = curPosition;
			if(curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="rod")
							{
								// Once the rod lands, its three hints are hidden here, since this
								// component is gone before any release could hide them.
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("rubber_cutting_scene").GetComponent<rubber_cutting_scene>().rod();
							}
						}
					}
				}
			} 
			if (ActionMoveEvent != null)
				ActionMoveEvent.Invoke ();
		}
		if (Application.loadedLevel == 13)
		{
			Vector3 curScreenPoint=new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint)+offset;  
			gameObject.transform.position = curPosition;
			if(curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="rubber_sheet2")
							{
								// The whole piece is destroyed, not just this component.
								// Destruction waits for the end of the frame, so the hint, the
								// controller call and the move event below still run.
								Destroy(gameObject);
								GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("layering_scene").GetComponent<layering_scene>().rubber_sheet2();
							}
							if(transform.name=="tube")
							{
								Destroy(gameObject);
								GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("layering_scene").GetComponent<layering_scene>().tube();
							}
							if(transform.name=="cover")
							{
								Destroy(gameObject);
								GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find("layering_scene").GetComponent<layering_scene>().cover();
							}
						}
					}
				}
			} 
			if (ActionMoveEvent != null)
				ActionMoveEvent.Invoke ();
		}
		if (Application.loadedLevel == 14)
		{
			Vector3 curScreenPoint=new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint)+offset;  
			gameObject.transform.position = curPosition;
			if(curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="tyre1")
							{
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("tyre_fixing_scene").GetComponent<tyre_fixing_scene>().tyre1();
							}
							// rect1 accepts tyre1 and the screwdriver's first use. Setting screwed
							// here makes the next press show indication2 and makes only rect2
							// accept the screwdriver.
							if(transform.name=="screwDriver" && !GameManager.Instance.screwed)
							{
								Destroy(gameObject.GetComponent<Drag>());
								GameManager.Instance.screwed=true;
								GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("tyre_fixing_scene").GetComponent<tyre_fixing_scene>().screwDriver();
							}
						}
					}
				}
			} 
			// rect2 is tested separately after rect1 and accepts tyre2, and the screwdriver once
			// screwed is true.
			if(curPosition.x > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="tyre2")
							{
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("tyre_fixing_scene").GetComponent<tyre_fixing_scene>().tyre2();
							}
							if(transform.name=="screwDriver" && GameManager.Instance.screwed)
							{
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("tyre_fixing_scene").GetComponent<tyre_fixing_scene>().screwDriver();
							}
						}
					}
				}
			} 
			if (ActionMoveEvent != null)
				ActionMoveEvent.Invoke ();
		}
		if (Application.loadedLevel == 2)
		{
			Vector3 curScreenPoint=new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint)+offset;  
			gameObject.transform.position = curPosition;

			if(curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							// Scenes 2 and 4 match by tag rather than name, so every rubber-tagged
							// piece can be loaded; the two scenes differ only in which controller
							// is called.
							if(transform.tag == "rubber")
							{
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("RubberLoading").GetComponent<rubber_loading>().loadRubber();
							}
						}
					}
				}
			} 

			if (ActionMoveEvent != null)
				ActionMoveEvent.Invoke ();
		}
		if (Application.loadedLevel == 4)
		{
			Vector3 curScreenPoint=new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint)+offset;  
			gameObject.transform.position = curPosition;	
			
			if(curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.tag == "rubber")
							{
								Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
								GameObject.Find ("FactoryScene").GetComponent<FactoryScene>().loadRubber();
							}
						}
					}
				}
			}	
			if (ActionMoveEvent != null)
				ActionMoveEvent.Invoke ();
		}
	}

	/// <summary>
	/// Runs only for pieces that still have this component, so a piece placed by a hit never gets
	/// here; for the rest, it undoes the press.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;	 
		GameObject.Find ("drop").GetComponent<AudioSource>().Play ();

		// These name checks run in every scene, unlike the scene-gated press and drag blocks.
		if(transform.name=="basket")
		{
			iTween.Resume(gameObject);
		}

		if(transform.name=="rod")
		{
			iTween.Resume(gameObject);
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
			GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
		}
		if(transform.name == "rubber_sheet2"||transform.name == "rubber_sheet1")
		{
			// setPosOnUP holds the position saved by the latest press, which with a single touch
			// is this piece's own.
			transform.position =setPosOnUP;
			GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1.0f);
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0.0f);
		}
		if(transform.name == "tube")
		{
			iTween.Resume(gameObject);
			transform.position =setPosOnUP;
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
		}
		if(transform.name == "cover")
		{
			transform.position =setPosOnUP;
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1.0f);
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
		}
		if(transform.name == "screwDriver")
		{
			transform.position =setPosOnUP;
			iTween.Resume(gameObject);
			// The screwdriver hides whichever hint its press showed, chosen by the same screwed
			// flag.
			if(!GameManager.Instance.screwed)
			{
				GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
			}
			if(GameManager.Instance.screwed)
			{
				GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
			}
		}
		if(transform.name == "tyre1")
		{
			transform.position =setPosOnUP;
			iTween.Resume(gameObject);
			GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
		}
		if(transform.name == "tyre2")
		{
			transform.position =setPosOnUP;
			iTween.Resume(gameObject);
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
		}
		// In scenes 2 and 4 every piece snaps back, whatever its tag; only rubber pieces get their
		// sorting order, tween and hint restored.
		if(Application.loadedLevel == 2)
		{
			transform.position =setPosOnUP;
			if(transform.tag == "rubber")
			{
				gameObject.GetComponent<Renderer>().sortingOrder =1;
				iTween.Resume(gameObject);
				GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
			}
		}
		if(Application.loadedLevel == 4)
		{
			transform.position =setPosOnUP;
			if(transform.tag == "rubber")
			{
				gameObject.GetComponent<Renderer>().sortingOrder =5;
				iTween.Resume(gameObject);
				GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.0f);
			}
		}

		// Fires last, after the piece has been returned and its hints updated.
		if (ActionUpEvent != null)
			ActionUpEvent.Invoke ();

	}
}
