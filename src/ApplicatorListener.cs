/*
 * Runs a drag-and-drop cooking sequence on UI objects. While an object is dragged it follows the
 * mouse. When its 2D collider touches another, each rule matching that pair of GameObject names
 * hides or shows scene objects, enables components, starts iTween moves or scales, or starts a
 * two-second coroutine. The same component sits on many objects, and obj, obj1, obj2, obj3, timer,
 * timerEndPoint and pin are set separately on each one, so their meaning changes from rule to
 * rule. Steps are usually chained by enabling the ApplicatorListener, collider or Button of the
 * next object, which is what lets the player go on. Two per-instance counters track repeated
 * rolling-pin strokes over dough.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Implements the EventSystem drag interfaces, so it needs a Graphic or Physics raycaster that can
/// hit this object. Unity's 2D physics also calls OnCollisionEnter2D here, which needs a Collider2D
/// on this object and, for the contact to register, a Rigidbody2D on at least one side.
/// </summary>
public class ApplicatorListener : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler {
    /// <summary>
    /// Button.ButtonClickedEvent is a serializable UnityEvent, so these six lists can be filled
    /// with listeners in the inspector like a button's onClick.
    /// </summary>
    public Button.ButtonClickedEvent OnEnterCollider;
    public Button.ButtonClickedEvent OnExitCollider;
    public Button.ButtonClickedEvent OnStayingCollider;
    public Button.ButtonClickedEvent OnBeginDragEnabled;
    public Button.ButtonClickedEvent OnDragEnabled;
    public Button.ButtonClickedEvent OnEndDragEnabled;

    /// <summary>
    /// OnDrag moves the object only while this is false.
    /// </summary>
    private bool Collided = false;
    /// <summary>
    /// Counts collision entries of the object named "rolling pin" with "dough". It is never reset,
    /// so a pin's stages in the rolling rule fire once each in order, as long as the pin stays
    /// active.
    /// </summary>
    int rollingPinCount = 0;
    /// <summary>
    /// Stroke counter shared by this instance's "rollingpin", "rollingpin1", "rollingpin2" and
    /// "rollingpin3" rules. It goes back to 0 after the fourth stroke, so the same two-stage cycle
    /// can run again.
    /// </summary>
    int doughCount = 0;
    /// <summary>
    /// Cached in Start and written by OnDrag on every drag event.
    /// </summary>
    private RectTransform rectTransform;
    private Vector3 startPosition;
    private Vector3 startRotation;
    /// <summary>
    /// Not always a countdown display: some rules move it with MoveAction, some toggle it, some
    /// enable its ApplicatorListener, and the juicer rules use its children 1 to 3 as progress
    /// markers.
    /// </summary>
    public GameObject timer;
    /// <summary>
    /// Only its world x and y are read, as the MoveAction target for timer.
    /// </summary>
    public RectTransform timerEndPoint;
    /// <summary>
    /// Parent that the juicer rules attach revealed pieces to; the honeydipper rule activates it
    /// instead.
    /// </summary>
    public GameObject pin;

    /// <summary>
    /// Generic per-object targets set in the inspector. Any rule that touches one of them throws if
    /// that reference is unassigned on this object, so each object only needs the slots its own
    /// rules use.
    /// </summary>
    public GameObject Hand, obj, obj1, obj2, obj3;

    /// <summary>
    /// Start runs the first time the component is enabled, and a disabled component gets no drag
    /// events, so rectTransform is set before OnDrag can read it even on objects that start with
    /// this listener disabled.
    /// </summary>
    private void Start() {
        rectTransform = gameObject.GetComponent<RectTransform>();
        startPosition = rectTransform.localPosition;
        startRotation = rectTransform.transform.eulerAngles;
    }
    void Update()
    {

    }
    /// <summary>
    /// Spawns a copy of the given prefab at a fixed world point with no rotation and no parent; the
    /// Vector2 becomes a position with z = 0.
    /// </summary>
    void showparticle(GameObject part, Vector2 point) {
        Instantiate(part, point, Quaternion.identity);
    }
    /// <summary>
    /// IBeginDragHandler and IEndDragHandler require these methods, so they stay even with empty
    /// bodies.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData) {

    }
    public void OnEndDrag(PointerEventData eventData) {
    }
    /// <summary>
    /// Follows Input.mousePosition rather than eventData.position, so it tracks the mouse cursor,
    /// not the pointer in the event. Hand is hidden on every drag event, not just the first.
    /// </summary>
    public void OnDrag(PointerEventData eventData) {
        if (!Collided)
        {
            Hand.SetActive(false);
            // Input.mousePosition has z = 0, so the converted point lies on the camera's own depth
            // plane, not on the canvas.
            rectTransform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Puts z back to 0 so the dragged object stays on the same plane as the colliders it
            // should hit. Without this it would sit at the camera's depth.
            rectTransform.position = new Vector3(rectTransform.position.x, rectTransform.position.y, 0);
        }
    }

    /// <summary>
    /// The obj parameter hides the obj field, so only the passed object is scaled. x and y go to
    /// scaleLevel and z goes to 0. For example, the rolling-pin rule's fourth stroke sends obj1 to
    /// scale (1.1, 1.1, 0) with linear easing and no looping.
    /// </summary>
    void ScaleToFunction(GameObject obj,float speed,float time,float scaleLevel,iTween.EaseType easeType, iTween.LoopType loopType) {
       
        Hashtable hash = new Hashtable();
        hash.Add("scale", new Vector3(scaleLevel, scaleLevel, 0));
        hash.Add("speed", speed);
        hash.Add("looptype", loopType);
        hash.Add("easetype", easeType);
        hash.Add("time", time);
        iTween.ScaleTo(obj, hash);
       
    }
    /// <summary>
    /// Tweens obj toward pos in world space on x and y only, leaving z alone. Every call in this
    /// class passes a time of 0.1 seconds with linear easing, so the timer almost jumps to
    /// timerEndPoint.
    /// </summary>
    void MoveAction(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType) {
        Hashtable hash = new Hashtable();
        hash.Add("x", pos.position.x);
        hash.Add("y", pos.position.y);
        hash.Add("time", time);
        hash.Add("easetype", actionType);
        iTween.MoveTo(obj, hash);

    }
    /// <summary>
    /// Runs as a long list of separate if blocks with no else or return. Every block whose own-name
    /// or own-tag test and other-name test both match runs in turn, top to bottom. Calling
    /// gameObject.SetActive(false) inside a block does not end the method, so the statements after
    /// it still run. Once this object is inactive it gets no further collision callbacks.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision) {
        
        // Hides the bowl being dragged and shows two follow-up objects. Enabling obj2's
        // ApplicatorListener is what lets the player drag the next item, since a disabled
        // component gets no drag events.
        if (gameObject.name == "mincebowl" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "plate" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "plate (1)" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "plate (2)" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "plate (3)" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "whisk" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        // Pouring oil shows the pan's first child and unlocks dragging of obj. The pan's child
        // order decides what appears: oil uses child 0 and tikki uses child 2.
        if (gameObject.name == "oil" && collision.gameObject.name == "pan")
        {
            gameObject.SetActive(false);
            collision.transform.GetChild(0).gameObject.SetActive(true);
            obj.GetComponent<ApplicatorListener>().enabled = true;
            obj1.SetActive(true);
        }
        if (gameObject.name == "tikki" && collision.gameObject.name == "pan")
        {
            gameObject.SetActive(false);
            collision.transform.GetChild(2).gameObject.SetActive(true);
           obj1.SetActive(true);
        }
        // Picks up the cooked item. Setting parent keeps its world position, and from then on it
        // moves with the dragged spoon. Enabling obj's collider lets the next drop target register
        // contact.
        if(gameObject.name =="spoon" && collision.gameObject.name == "finalbaked") {
            
            collision.transform.parent = transform;
            obj1.SetActive(false);
            obj1.GetComponent<Image>().enabled = false;
            obj.GetComponent<Collider2D>().enabled = true;
        }
        // At the plate, the spoon hides its first child and that child's Image. The plate's first
        // child is shown and the spoon's Animator starts.
        if (gameObject.name == "spoon" && collision.gameObject.name == "plate") {
            this.transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
            collision.transform.GetChild(0).gameObject.SetActive(true);
            gameObject.GetComponent<Animator>().enabled = true;
            obj2.SetActive(true);
        }
        // Each bun topping shows a fixed child index on the bun: bakedtikki 0, "tomato (2)" 1,
        // salad 2, "cucumber (2)" 3, "cucumber (1)" 4, cheese 5, top 6. The bun's children must
        // stay in that order, and a missing index makes GetChild throw.
        if (gameObject.name == "bakedtikki" && collision.gameObject.name == "bun") {
            collision.transform.GetChild(0).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.GetComponent<ApplicatorListener>().enabled = true;
            obj1.GetComponent<Animator>().enabled = true;

        }
        if (gameObject.name == "tomato (2)" && collision.gameObject.name == "bun") {
            collision.transform.GetChild(1).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
        }
        if (gameObject.name == "salad" && collision.gameObject.name == "bun") {
            collision.transform.GetChild(2).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(true);
        }
        if (gameObject.name == "cucumber (2)" && collision.gameObject.name == "bun") {
            collision.transform.GetChild(3).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "cucumber (1)" && collision.gameObject.name == "bun") {
            collision.transform.GetChild(4).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
        }
        if (gameObject.name == "cheese" && collision.gameObject.name == "bun") {
            collision.transform.GetChild(5).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(true);
        }
        if (gameObject.name == "top" && collision.gameObject.name == "bun") {
            collision.transform.GetChild(6).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "flour" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<ApplicatorListener>().enabled = true;
            obj2.SetActive(true);
        }
        if (gameObject.name == "waterJug" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        // Every new contact counts as one stroke, and only some counts act. Stroke 2 shows obj and
        // hides the dough's Image. Stroke 3 swaps obj for obj1. Strokes 4 to 7, 10 and 12 grow
        // obj1 step by step to 1.1, 1.15, 1.19, 1.2, 1.4 and 1.53. Strokes 1, 8, 9 and 11 do
        // nothing visible.
        if (gameObject.name == "rolling pin" && collision.gameObject.name == "dough") {
            rollingPinCount++;
            if (rollingPinCount == 2) {
                
                obj.SetActive(true);
                // Only the dough's Image is turned off, not its GameObject, so its collider stays
                // live and the later strokes can still register.
                collision.gameObject.GetComponent<Image>().enabled = false;
            }
            if (rollingPinCount == 3) {
                obj1.SetActive(true);
                obj.SetActive(false);
            }
            if (rollingPinCount == 4)
            {
                ScaleToFunction(obj1, 2f, 2f, 1.1f, iTween.EaseType.linear, iTween.LoopType.none);
            }
            if (rollingPinCount == 5) {
                ScaleToFunction(obj1, 2, 2, 1.15f, iTween.EaseType.linear, iTween.LoopType.none);
            }
            if (rollingPinCount == 6) {
                ScaleToFunction(obj1, 2, 2, 1.19f, iTween.EaseType.linear, iTween.LoopType.none);
            }
            if (rollingPinCount == 7) {
                ScaleToFunction(obj1, 2, 2, 1.2f, iTween.EaseType.linear, iTween.LoopType.none);
            }
            if (rollingPinCount == 10) {
                ScaleToFunction(obj1, 2, 2, 1.4f, iTween.EaseType.linear, iTween.LoopType.none);
            }
            // The final stroke spawns obj2 as a particle prefab at a fixed point and turns obj3
            // on. It also deactivates the pin, so no further strokes can count.
            if (rollingPinCount == 12) {
                ScaleToFunction(obj1, 2, 2, 1.53f, iTween.EaseType.linear, iTween.LoopType.none);
                showparticle(obj2, new Vector2(0.02f, -121.4f));
                gameObject.SetActive(false);
                obj3.SetActive(true);
            }
        }
        // The knife has two rules: this one for "dough" and a later one for "wood". Which one runs
        // depends only on the name of the object it touches.
        if (gameObject.name == "knife" && collision.gameObject.name == "dough") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }
        // Hides only the spoon's Image rather than deactivating it, because a coroutine stops when
        // its GameObject goes inactive. waitforfilling then reveals obj2 and unlocks obj3 two
        // seconds later.
        if(gameObject.name =="Spoon" && collision.gameObject.name == "BowlImage") {
            gameObject.GetComponent<Image>().enabled = false;
            obj.SetActive(true);
            obj1.SetActive(false);
            StartCoroutine(waitforfilling());
        }
        if (gameObject.name == "spoon" && collision.gameObject.name == "dough(1)") {
            gameObject.SetActive(false);
            obj.SetActive(true);
        }
        // Turns off this spoon's Image, collider and its own listener so it can neither be dragged
        // nor trigger again. The GameObject stays active, so the coroutine started below keeps
        // running; disabling a MonoBehaviour does not stop its coroutines.
        if (gameObject.name == "spoon1" && collision.gameObject.name == "BowlImage") {
            gameObject.GetComponent<Image>().enabled = false;
            gameObject.GetComponent<Collider2D>().enabled = false;
            gameObject.GetComponent<ApplicatorListener>().enabled = false;
            transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
            obj.SetActive(true);
            obj1.SetActive(false);
            StartCoroutine(waitforfilling());
        }
        // Like spoon1, but it hides only the Image and collider, starts obj1's Animator, and after
        // two seconds wait enables two buttons.
        if (gameObject.name == "spoon2" && collision.gameObject.name == "dough") {
            gameObject.GetComponent<Image>().enabled = false;
            gameObject.GetComponent<Collider2D>().enabled = false;
            transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
            obj.SetActive(true);
            obj1.GetComponent<Animator>().enabled = true;
            StartCoroutine(wait());
        }
        // Works like the oil-and-pan rule, but for "frypan". Samosas then fill frypan children 3
        // to 6: "samosa" 3, "samosa (2)" 4, "samosa (1)" 5 and "samosa (3)" 6.
        if(gameObject.name == "oil" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            collision.transform.GetChild(0).gameObject.SetActive(true);
            obj.GetComponent<ApplicatorListener>().enabled = true;
            obj1.SetActive(true);
        }
        if (gameObject.name == "samosa" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            collision.transform.GetChild(3).gameObject.SetActive(true);
            obj.GetComponent<ApplicatorListener>().enabled = true;
            obj1.SetActive(true);
        }
        if (gameObject.name == "samosa (2)" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            collision.transform.GetChild(4).gameObject.SetActive(true);
            // "samosa (2)" and "samosa (3)" also start two Animators and slide timer to
            // timerEndPoint.
            obj2.GetComponent<Animator>().enabled = true;
            obj3.GetComponent<Animator>().enabled = true;
            obj1.SetActive(true);
            MoveAction(timer, timerEndPoint,0.1f, iTween.EaseType.linear);
        }
        // Same pickup as spoon with finalbaked: the cooked item is reparented under the spoon and
        // obj's collider is enabled.
        if (gameObject.name == "SamosaSpoon" && collision.gameObject.name == "finalbaked") {
            collision.transform.parent = transform;
            obj.GetComponent<Collider2D>().enabled = true;
        }
        // Drops the load on the plate and turns off the plate's collider, so nothing triggers this
        // plate rule a second time. It also unlocks dragging of obj2.
        if (gameObject.name == "SamosaSpoon" && collision.gameObject.name == "plate") {
            gameObject.SetActive(false);
            obj1.SetActive(true);
            obj2.GetComponent<ApplicatorListener>().enabled = true;
            collision.gameObject.GetComponent<Collider2D>().enabled = false;
            obj3.SetActive(true);
        }
        if (gameObject.name == "samosa (1)" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            collision.transform.GetChild(5).gameObject.SetActive(true);
            obj.GetComponent<ApplicatorListener>().enabled = true;
            obj1.SetActive(true);
        }
        if (gameObject.name == "samosa (3)" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            collision.transform.GetChild(6).gameObject.SetActive(true);
            obj2.GetComponent<Animator>().enabled = true;
            obj3.GetComponent<Animator>().enabled = true;
            obj1.SetActive(true);
            MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);
        }
        if (gameObject.name == "SamosaSpoon (1)" && collision.gameObject.name == "finalbaked") {
            collision.transform.parent = transform;
            obj.GetComponent<Collider2D>().enabled = true;
        }
        if (gameObject.name == "SamosaSpoon (1)" && collision.gameObject.name == "plate") {
            gameObject.SetActive(false);
            obj1.SetActive(true);
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        #region Carrot Cutting
        // Each vegetable-cutting section pairs an item with a knife on "wood". The item shows the
        // board state and the knife, and the knife then starts the cut and hides leftovers. The
        // numbered names keep each vegetable's item and knife apart.
        if (gameObject.name == "carrot (1)" && collision.gameObject.name == "wood") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(true);
        }
        if (gameObject.name == "knife" && collision.gameObject.name == "wood") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.GetComponent<Animator>().enabled = true;
            obj3.SetActive(false);
        }
        // Matches by tag, so every piece tagged "pieces" uses this rule. This piece is deactivated
        // first, so if it is one of obj1's first six children it already counts as gone. obj2 and
        // obj3 appear only when all six are inactive. obj1 needs at least six children, otherwise
        // GetChild throws.
        if (gameObject.tag == "pieces" && collision.gameObject.name == "bowlCollider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            if (!obj1.transform.GetChild(0).gameObject.activeInHierarchy && !obj1.transform.GetChild(1).gameObject.activeInHierarchy && !obj1.transform.GetChild(2).gameObject.activeInHierarchy && !obj1.transform.GetChild(3).gameObject.activeInHierarchy && !obj1.transform.GetChild(4).gameObject.activeInHierarchy && !obj1.transform.GetChild(5).gameObject.activeInHierarchy) {
                obj2.SetActive(true);
                obj3.SetActive(true);
            }
        }
        #endregion
        #region Onion Cutting
        if (gameObject.name == "onion (1)" && collision.gameObject.name == "wood") { 
            obj.SetActive(true);
            gameObject.SetActive(false);
            obj1.SetActive(true);
            obj2.SetActive(true);
        }
        if (gameObject.name == "knife (1)" && collision.gameObject.name == "wood") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(false);
            obj3.SetActive(false);
        }
        #endregion
        #region Pepper Cutting
        if (gameObject.name == "pepper (2)" && collision.gameObject.name == "wood") {
            obj.SetActive(true);
            gameObject.SetActive(false);
            obj1.SetActive(true);
            obj2.SetActive(true);
        }
        if (gameObject.name == "knife (2)" && collision.gameObject.name == "wood") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(false);
            obj3.SetActive(false);
        }
        #endregion
        #region Tomato Cutting
        if (gameObject.name == "tomato (1)" && collision.gameObject.name == "wood") {
            obj.SetActive(true);
            gameObject.SetActive(false);
            obj1.SetActive(true);
            obj2.SetActive(true);
        }
        if (gameObject.name == "knife (3)" && collision.gameObject.name == "wood") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(false);
            obj3.SetActive(false);
        }
        #endregion
        #region animating cookerlidcolliders
        // The cooker sections fill through "Collider", and the lid rule also slides timer to
        // timerEndPoint. The back-lid rules then enable the Animator and Image on the object they
        // touch, which makes it visible and starts its animation.
        if (gameObject.name == "bowl" && collision.gameObject.name == "Collider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(true);
        }
        if (gameObject.name == "leg" && collision.gameObject.name == "Collider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(true);
        }
        if (gameObject.name == "cookerLid" && collision.gameObject.name == "Collider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(true);
            obj3.SetActive(false);
            MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);
        }
        if (gameObject.name == "cookerLid (1)" && collision.gameObject.name == "cookerLidback") {
            gameObject.SetActive(false);
            obj1.SetActive(false);
            obj.SetActive(true);
            collision.gameObject.GetComponent<Animator>().enabled = true;
            collision.gameObject.GetComponent<Image>().enabled = true;
        }
        #endregion
        #region ChickenCookerLid
        if (gameObject.name == "ChickenSpoon" && collision.gameObject.name == "Collider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }
        if (gameObject.name == "ChickenSpoon (1)" && collision.gameObject.name == "Collider (1)") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }
        if (gameObject.name == "ricebowl" && collision.gameObject.name == "Collider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        if (gameObject.name == "cookerLid1" && collision.gameObject.name == "Collider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(true);
            obj3.SetActive(false);
            MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);
        }
        // Hands this lid's sprite to the touched "cookerLid" Image and shows it, so the target
        // takes this lid's look before this object is hidden.
        if (gameObject.name == "cookerLid2" && collision.gameObject.name == "cookerLid") {
            collision.gameObject.GetComponent<Image>().sprite = gameObject.GetComponent<Image>().sprite;
            collision.gameObject.GetComponent<Image>().enabled = true;
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(false);
            obj3.SetActive(false);
        }
        if (gameObject.name == "cookerLid (2)" && collision.gameObject.name == "cookerLidback (1)") {
            gameObject.SetActive(false);
            obj1.SetActive(false);
            obj.SetActive(true);
            collision.gameObject.GetComponent<Animator>().enabled = true;
            collision.gameObject.GetComponent<Image>().enabled = true;
        }
        #endregion
        // Four-stroke cycle. Stroke 2 shows obj and hides the dough's Image. Stroke 4 swaps obj
        // for obj1, shows obj2, and enables both the listener and the collider of obj3 so it can
        // be dragged and can collide. For example, strokes 1, 2, 3, 4 act on 2 and 4, and the
        // count then goes back to 0.
        if (gameObject.name == "rollingpin" && collision.gameObject.name == "panipuridough") {
            doughCount++;
            if (doughCount == 2) {
                obj.SetActive(true);
                collision.gameObject.GetComponent<Image>().enabled = false;
            }
            if (doughCount == 4) {
                obj1.SetActive(true);
                obj.SetActive(false);
                obj2.SetActive(true);
                obj3.GetComponent<ApplicatorListener>().enabled = true;
                obj3.GetComponent<Collider2D>().enabled = true;
                doughCount = 0;
            }
        }
        #region dough Rolling
        // Each rolled dough lands on the tray and shows one tray child: dough2 0, doughh 1,
        // doughhh 2, doughhhh 3. Enabling timer's ApplicatorListener makes the object held in
        // timer draggable next.
        if (gameObject.name == "dough2" && collision.gameObject.name == "tray") {
            collision.transform.GetChild(0).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(false);
            obj1.SetActive(true);
            obj2.SetActive(true);
            obj3.SetActive(false);
            timer.GetComponent<ApplicatorListener>().enabled = true;
        }
        // "dough (2)" on "dough2" and "dough (1)" on "dough3" show obj and unlock obj1 for
        // dragging; the "dough" on "dough4" rule further down works the same way.
        if (gameObject.name == "dough (2)" && collision.gameObject.name == "dough2") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<ApplicatorListener>().enabled = true;
        }
        // Same four-stroke cycle as the panipuri rule, but stroke 2 hides timer instead of the
        // dough's Image. doughCount belongs to this instance, so each pin object counts its own
        // strokes.
        if (gameObject.name == "rollingpin1" && collision.gameObject.name == "dough2") {
            doughCount++;
            if (doughCount == 2) {
                obj.SetActive(true);
                timer.SetActive(false);
            }
            if (doughCount == 4) {
                obj1.SetActive(true);
                obj.SetActive(false);
                obj2.SetActive(true);
                obj3.GetComponent<ApplicatorListener>().enabled = true;
                obj3.GetComponent<Collider2D>().enabled = true;
                doughCount = 0;
            }
        }
        if(gameObject.name =="doughh" && collision.gameObject.name == "tray") {
            collision.transform.GetChild(1).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(false);
            obj1.SetActive(true);
            obj2.SetActive(true);
            obj3.SetActive(false);
            timer.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "dough (1)" && collision.gameObject.name == "dough3") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "rollingpin2" && collision.gameObject.name == "dough3") {
            doughCount++;
            if (doughCount == 2) {
                obj.SetActive(true);
                timer.SetActive(false);
            }
            if (doughCount == 4) {
                obj1.SetActive(true);
                obj.SetActive(false);
                obj2.SetActive(true);
                obj3.GetComponent<ApplicatorListener>().enabled = true;
                obj3.GetComponent<Collider2D>().enabled = true;
                doughCount = 0;
            }
        }
        if (gameObject.name == "doughhh" && collision.gameObject.name == "tray") {
            collision.transform.GetChild(2).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(false);
            obj1.SetActive(true);
            obj2.SetActive(true);
            obj3.SetActive(false);
            timer.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "dough" && collision.gameObject.name == "dough4") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "rollingpin3" && collision.gameObject.name == "dough4") {
            doughCount++;
            if (doughCount == 2) {
                obj.SetActive(true);
                timer.SetActive(false);
            }
            if (doughCount == 4) {
                obj1.SetActive(true);
                obj.SetActive(false);
                obj2.SetActive(true);
                obj3.GetComponent<ApplicatorListener>().enabled = true;
                obj3.GetComponent<Collider2D>().enabled = true;
                doughCount = 0;
            }
        }
        // The last tray drop only toggles objects and enables no further listener.
        if (gameObject.name == "doughhhh" && collision.gameObject.name == "tray") {
            collision.transform.GetChild(3).gameObject.SetActive(true);
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(false);
        }
        #endregion
        #region puri
        // Each puri mixture is matched to one puri by name and shows that puri's first child. The
        // fourth leaves obj3 untouched.
        if (gameObject.name == "puriMixture1" && collision.gameObject.name == "puri (2)") {
            gameObject.SetActive(false);
            collision.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        if (gameObject.name == "puriMixture2" && collision.gameObject.name == "puri (3)") {
            gameObject.SetActive(false);
            collision.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        if (gameObject.name == "puriMixture3" && collision.gameObject.name == "puri (1)") {
            gameObject.SetActive(false);
            collision.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        if (gameObject.name == "puriMixture4" && collision.gameObject.name == "puri") {
            gameObject.SetActive(false);
            collision.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }

        if (gameObject.name == "butterpiece" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.GetComponent<Animator>().enabled = true;
        }
        if (gameObject.name == "egg" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        // Enabling a Button component lets the player click it; until then clicks on it do
        // nothing.
        if (gameObject.name == "cupcaketray" && collision.gameObject.name == "ovencollider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.GetComponent<Button>().enabled = true;
        }
        if (gameObject.name == "cupCaketray" && collision.gameObject.name == "baked") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "dough" && collision.gameObject.name == "layer") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.GetComponent<Button>().enabled = true;
        
        }
        // At most one of these seven blocks acts. The first active child in index order places its
        // match under the frypan's child 1 and deactivates this object. That makes every child's
        // activeInHierarchy false, so the later checks fail. For example, with children 2 and 4
        // active, only frypan child 1's child 2 appears. This object needs seven children.
        if (gameObject.name == "pasta" && collision.gameObject.name == "frypan") {
            if (transform.GetChild(0).gameObject.activeInHierarchy) {
                collision.transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(true);
                gameObject.SetActive(false);
                timer.SetActive(true);
                MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);

            }
            if (transform.GetChild(1).gameObject.activeInHierarchy) {
                collision.transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(true);
                gameObject.SetActive(false);
                timer.SetActive(true);
                MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);

            }
            if (transform.GetChild(2).gameObject.activeInHierarchy) {
                collision.transform.GetChild(1).transform.GetChild(2).gameObject.SetActive(true);
                gameObject.SetActive(false);
                timer.SetActive(true);
                MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);

            }
            if (transform.GetChild(3).gameObject.activeInHierarchy) {
                collision.transform.GetChild(1).transform.GetChild(3).gameObject.SetActive(true);
                gameObject.SetActive(false);
                timer.SetActive(true);
                MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);

            }
            if (transform.GetChild(4).gameObject.activeInHierarchy) {
                collision.transform.GetChild(1).transform.GetChild(4).gameObject.SetActive(true);
                gameObject.SetActive(false);
                timer.SetActive(true);
                MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);

            }
            if (transform.GetChild(5).gameObject.activeInHierarchy) {
                collision.transform.GetChild(1).transform.GetChild(5).gameObject.SetActive(true);
                gameObject.SetActive(false);
                timer.SetActive(true);
                MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);

            }
            if (transform.GetChild(6).gameObject.activeInHierarchy) {
                collision.transform.GetChild(1).transform.GetChild(6).gameObject.SetActive(true);
                gameObject.SetActive(false);
                timer.SetActive(true);
                MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);

            }
        }
        // Picks up "baked" under the spoon, keeping its world position, and enables obj's collider
        // for the next drop.
        if (gameObject.name == "pastaSpoon" && collision.gameObject.name == "baked") {
            collision.transform.parent = transform;
            obj.GetComponent<Collider2D>().enabled = true;
        }
        if (gameObject.name == "pastaSpoon" && collision.gameObject.name == "plate") {
            // Moves the carried item from the spoon to the plate, so the spoon's Animator can run
            // without taking the food with it.
            transform.GetChild(0).gameObject.transform.parent = collision.transform;
            gameObject.GetComponent<Animator>().enabled = true;
            obj1.SetActive(true);
        }
        if (gameObject.name =="bowlIngredient"&& collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "bowlchops" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "bowlmeat" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "sauce" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "salt" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        // meatSpoon, soupSpoon and noodles show timer before moving it, so it is visible for the
        // tween even if it started hidden.
        if (gameObject.name == "meatSpoon" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(false);
            timer.SetActive(true);
            MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);
        }
        #endregion
        #region pizza
        // Grater on dough shows obj, obj1 and obj2, and cheese on the grater shows obj and obj1.
        // There are separate "plate" rules for pizzadough, BowlImage, pan and frypan; only the
        // touched name decides which one runs.
        if (gameObject.name == "grater" && collision.gameObject.name == "pizzadough") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.SetActive(true);
        }
        if (gameObject.name == "cheese" && collision.gameObject.name == "grater") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "plate" && collision.gameObject.name == "pizzadough") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "capsicum (1)" && collision.gameObject.name == "pizzadough") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }
        if (gameObject.name == "onion" && collision.gameObject.name == "pizzadough") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }
        // The last pizza topping starts obj2's Animator and shows obj3.
        if (gameObject.name == "mashroom" && collision.gameObject.name == "pizzadough") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.GetComponent<Animator>().enabled = true;
            obj3.SetActive(true);
        }
        // Putting the tray in "ovenCollider" makes obj2's button clickable; "pizzaBaking" on
        // "bakedpizza" then shows obj and obj1.
        if (gameObject.name == "tray" && collision.gameObject.name == "ovenCollider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.GetComponent<Button>().enabled = true;
        }
        if (gameObject.name == "pizzaBaking" && collision.gameObject.name == "bakedpizza") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        #endregion

        #region pasta
        // Macaroni shows obj and obj2 and hides obj1; pepper shows obj and obj1.
        if (gameObject.name == "macroni" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }
        if (gameObject.name == "pepper" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if (gameObject.name == "soupSpoon" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(false);
            timer.SetActive(true);
            MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);
        }
        #endregion
        #region ThaiOmlete
        if (gameObject.name == "egg" && collision.gameObject.name == "BowlImage") {
            obj.SetActive(true);
            gameObject.SetActive(false);
            obj1.GetComponent<ApplicatorListener>().enabled = true;

            obj2.SetActive(true);
        }
        #endregion
        #region Mushroom
        // Each juicer ingredient fills four slots by which numbered collider it hits. Slot n shows
        // its piece and parents it under pin, turns that collider off so it can't fire again, and
        // shows timer's child n for slots 1 to 3. The fourth slot shows no marker, so timer needs
        // at least four children.
        if (gameObject.name == "cherry" && collision.gameObject.name == "1stcollider") {
            obj.SetActive(true);
            collision.gameObject.SetActive(false);
            // Setting parent keeps the piece's world position but makes it move, scale and hide
            // together with pin.
            obj.transform.parent = pin.transform;
            gameObject.SetActive(false);
            timer.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (gameObject.name == "cherry" && collision.gameObject.name == "2ndcollider") {
            obj1.SetActive(true);
            obj1.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (gameObject.name == "cherry" && collision.gameObject.name == "3rdcollider") {
            obj2.SetActive(true);
            obj2.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (gameObject.name == "cherry" && collision.gameObject.name == "4thcollider") {
            obj3.SetActive(true);
            obj3.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
        #endregion
        #region jucer colliders
        // The tomato, orange, pumpkin, grapes, carrot, kiwi and pineapple blocks repeat the cherry
        // pattern exactly. Only the name of the dragged object differs.
        if (gameObject.name == "tomato" && collision.gameObject.name == "1stcollider") {
            obj.SetActive(true);
            obj.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (gameObject.name == "tomato" && collision.gameObject.name == "2ndcollider") {
            obj1.SetActive(true);
            obj1.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (gameObject.name == "tomato" && collision.gameObject.name == "3rdcollider") {
            obj2.SetActive(true);
            obj2.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (gameObject.name == "tomato" && collision.gameObject.name == "4thcollider") {
            obj3.SetActive(true);
            obj3.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            
        }

        if (gameObject.name == "orange" && collision.gameObject.name == "1stcollider") {
            obj.SetActive(true);
            obj.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (gameObject.name == "orange" && collision.gameObject.name == "2ndcollider") {
            obj1.SetActive(true);
            obj1.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (gameObject.name == "orange" && collision.gameObject.name == "3rdcollider") {
            obj2.SetActive(true);
            obj2.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (gameObject.name == "orange" && collision.gameObject.name == "4thcollider") {
            obj3.SetActive(true);
            obj3.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }

        if (gameObject.name == "pumpkin" && collision.gameObject.name == "1stcollider") {
            obj.SetActive(true);
            obj.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (gameObject.name == "pumpkin" && collision.gameObject.name == "2ndcollider") {
            obj1.SetActive(true);
            obj1.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (gameObject.name == "pumpkin" && collision.gameObject.name == "3rdcollider") {
            obj2.SetActive(true);
            obj2.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (gameObject.name == "pumpkin" && collision.gameObject.name == "4thcollider") {
            obj3.SetActive(true);
            obj3.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }

        if (gameObject.name == "grapes" && collision.gameObject.name == "1stcollider") {
            obj.SetActive(true);
            obj.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (gameObject.name == "grapes" && collision.gameObject.name == "2ndcollider") {
            obj1.SetActive(true);
            obj1.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (gameObject.name == "grapes" && collision.gameObject.name == "3rdcollider") {
            obj2.SetActive(true);
            obj2.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (gameObject.name == "grapes" && collision.gameObject.name == "4thcollider") {
            obj3.SetActive(true);
            obj3.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }

        if (gameObject.name == "carrot" && collision.gameObject.name == "1stcollider") {
            obj.SetActive(true);
            obj.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (gameObject.name == "carrot" && collision.gameObject.name == "2ndcollider") {
            obj1.SetActive(true);
            obj1.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (gameObject.name == "carrot" && collision.gameObject.name == "3rdcollider") {
            obj2.SetActive(true);
            obj2.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (gameObject.name == "carrot" && collision.gameObject.name == "4thcollider") {
            obj3.SetActive(true);
            obj3.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);

        }

        if (gameObject.name == "kiwi" && collision.gameObject.name == "1stcollider") {
            obj.SetActive(true);
            obj.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (gameObject.name == "kiwi" && collision.gameObject.name == "2ndcollider") {
            obj1.SetActive(true);
            obj1.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (gameObject.name == "kiwi" && collision.gameObject.name == "3rdcollider") {
            obj2.SetActive(true);
            obj2.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (gameObject.name == "kiwi" && collision.gameObject.name == "4thcollider") {
            obj3.SetActive(true);
            obj3.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
        if (gameObject.name == "pineapple" && collision.gameObject.name == "1stcollider") {
            obj.SetActive(true);
            obj.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (gameObject.name == "pineapple" && collision.gameObject.name == "2ndcollider") {
            obj1.SetActive(true);
            obj1.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(2).gameObject.SetActive(true);
        }
        if (gameObject.name == "pineapple" && collision.gameObject.name == "3rdcollider") {
            obj2.SetActive(true);
            obj2.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
            timer.transform.GetChild(3).gameObject.SetActive(true);
        }
        if (gameObject.name == "pineapple" && collision.gameObject.name == "4thcollider") {
            obj3.SetActive(true);
            obj3.transform.parent = pin.transform;
            collision.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
        #endregion
        #region JucerSmoothie
        // First contact with the honey leaves the dipper active and shows its first child, so the
        // player can carry it on to the juicer.
        if (gameObject.name == "honeydipper" && collision.gameObject.name == "honeyCollider") {
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
            obj.SetActive(true);
            obj2.SetActive(true);
        }
        // At the juicer, the dipper hides, obj1 appears, obj3 is hidden and pin is turned on.
        if (gameObject.name == "honeydipper" && collision.gameObject.name == "juicerCollider") {
            gameObject.SetActive(false);
            obj1.SetActive(true);
            obj3.SetActive(false);
            pin.SetActive(true);
        }
        #endregion
        #region Beans
        // The peas, beans and peanut rules are identical. Each starts obj1's Animator, shows obj
        // and obj2, and unlocks obj3 for dragging.
        if (gameObject.name == "peas" && collision.gameObject.name == "juicerCollider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Animator>().enabled = true;
            obj2.SetActive(true);
            obj3.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "beans" && collision.gameObject.name == "juicerCollider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Animator>().enabled = true;
            obj2.SetActive(true);
            obj3.GetComponent<ApplicatorListener>().enabled = true;
        }
        #endregion
        #region perenut
        if (gameObject.name == "peanut" && collision.gameObject.name == "juicerCollider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Animator>().enabled = true;
            obj2.SetActive(true);
            obj3.GetComponent<ApplicatorListener>().enabled = true;
        }
        // Closing the lid makes obj1's Button clickable and shows obj and obj2.
        if (gameObject.name == "lid" && collision.gameObject.name == "juicerCollider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Button>().enabled = true;
            obj2.SetActive(true);
        }
        #endregion
        #region Shaper
        // Dropping the juicer on "shaperCollider" hides it and shows obj.
        if (gameObject.name == "juicer" && collision.gameObject.name == "shaperCollider") {
            gameObject.SetActive(false);
            obj.SetActive(true);
        }
        #endregion
        #region pace
        //bowl1
        if (gameObject.name == "ball" && collision.gameObject.name == "bowl") {
            // Balls 0 to 2 each show obj and unlock the next draggable through obj1's listener.
            // "ball (3)" shows obj1 instead of enabling a listener.
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "ball (1)" && collision.gameObject.name == "bowl") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "ball (2)" && collision.gameObject.name == "bowl") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<ApplicatorListener>().enabled = true;
        }
        if (gameObject.name == "ball (3)" && collision.gameObject.name == "bowl") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        #endregion
        #region spread pace
        // Each paste is matched to one roti by name ("paste" to "roti (4)" down to "paste (4)" to
        // "roti"). Each also makes obj1's Button clickable and shows obj, obj2 and obj3.
        if (gameObject.name == "paste" && collision.gameObject.name == "roti (4)") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Button>().enabled = true;
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        if (gameObject.name == "paste (1)" && collision.gameObject.name == "roti (3)") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Button>().enabled = true;
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        if (gameObject.name == "paste (2)" && collision.gameObject.name == "roti (2)") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Button>().enabled = true;
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        if (gameObject.name == "paste (3)" && collision.gameObject.name == "roti (1)") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Button>().enabled = true;
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        if (gameObject.name == "paste (4)" && collision.gameObject.name == "roti") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.GetComponent<Button>().enabled = true;
            obj2.SetActive(true);
            obj3.SetActive(true);
        }
        #endregion
        #region Noodles
        // Noodles on the frypan show obj and timer, then slide timer to timerEndPoint.
        if (gameObject.name == "noodles" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            timer.SetActive(true);
            MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);
        }
        #endregion
        #region Thaiomlete
        // Matches any touched object tagged "omlete" and hides its Image, leaving its collider in
        // place.
        if (gameObject.name == "omleteSpoon" && collision.gameObject.tag == "omlete") {
            collision.gameObject.GetComponent<Image>().enabled = false;
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }
        // Unlike the first omelette spoon, this one stays active after folding, so it can still
        // touch other objects.
        if (gameObject.name == "omleteSpoon (1)" && collision.gameObject.name == "foldegg1") {
            collision.gameObject.GetComponent<Image>().enabled = false;
            obj.SetActive(true);
            obj1.SetActive(false);
            obj2.SetActive(true);
        }
        #endregion
        #region Ball
        // Dropping the bowl on BowlImage shows obj and obj1 and unlocks obj2 for dragging.
        if (gameObject.name == "bowl" && collision.gameObject.name == "BowlImage") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.GetComponent<ApplicatorListener>().enabled = true;
        }
        #endregion
        #region Chopps
        // The wood mixture on "wood" shows obj and obj1.
        if (gameObject.name == "woodmixture" && collision.gameObject.name == "wood") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        #endregion
        // The manchurian ball on "plate" shows obj and obj1 and unlocks obj2 for dragging.
        if (gameObject.name == "manchurianball" && collision.gameObject.name=="plate") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
            obj2.GetComponent<ApplicatorListener>().enabled = true;
        }
        // A "plate" dropped on "pan" or "frypan" hides itself and shows obj and obj1.
        if (gameObject.name == "plate" && collision.gameObject.name == "pan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
        if(gameObject.name == "plate" && collision.gameObject.name == "frypan") {
            gameObject.SetActive(false);
            obj.SetActive(true);
            obj1.SetActive(true);
        }
    }

    /// <summary>
    /// Runs two seconds after the Spoon or spoon1 rule. It needs this GameObject to stay active
    /// that long, which is why those rules hide the Image instead. It then shows obj2 and unlocks
    /// obj3 for dragging.
    /// </summary>
    IEnumerator waitforfilling() {
        // WaitForSeconds uses scaled time, so a Time.timeScale of 0 holds this step.
        yield return new WaitForSeconds(2);
        obj2.SetActive(true);
        obj3.GetComponent<ApplicatorListener>().enabled = true;
    }
    /// <summary>
    /// Two seconds after spoon2 meets the dough, it makes obj2's and obj3's Buttons clickable and
    /// shows the second child of each.
    /// </summary>
    IEnumerator wait() {
        yield return new WaitForSeconds(2);
        obj2.GetComponent<Button>().enabled = true;
        obj3.GetComponent<Button>().enabled = true;
        obj2.transform.GetChild(1).gameObject.SetActive(true);
        obj3.transform.GetChild(1).gameObject.SetActive(true);
    }
    private void OnCollisionStay2D(Collision2D collision) {

    }
    private void OnCollisionExit2D(Collision2D collision) {

    }
}
