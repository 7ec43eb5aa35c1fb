using UnityEngine;

/// <summary>
/// Drives the throw: one ball waits at the hold point, and a press-drag-release or Space flings it
/// and spawns the next until ballCount runs out.
/// </summary>
public class touchControl : MonoBehaviour
{

	public Rigidbody ball;
	public GameObject ball2;
	public Animation ballAnimation;

	private Vector3 touchStart;
	private Vector3 touchEnd;
	private GameObject lineRenderer;
	public float speedY = 1.5f; // force up
	public float speedX = 10f; // movement

	public TextMesh ballLeftText;

	private int lastScore;
	private AudioSource sound01;

	// setting for instantiate ball
	private GameObject newOnce;

	/// <summary>
	/// Shared by every ball through the static field; Start resets it to 25 on each scene load, so
	/// the 15 here is replaced before play.
	/// </summary>
	public static int ballCount = 15;

	void Update ()
	{
		// if count go to minus set to zero
		if (ballCount < 0) {
			ballLeftText.text = "0";
		} else {
			ballLeftText.text = "Ball : " + ballCount;
		}

		// get latest score to set to gamescore
		if (lastScore != ballCount) {
						lastScore = ballCount;
				}

		// Press 3 fingers to re catch & restart mission
		if ( Input.touchCount > 2 ) {
			// Reloading the scene runs Start again, which resets ballCount and the waiting ball.
			Application.LoadLevel (Application.loadedLevelName);
		}

		// left mouse for setting power
		if (Input.GetButtonDown ("Fire1")) {
			touchStart = Input.mousePosition;
		}

		if (Input.GetButtonUp ("Fire1")) {
			touchEnd = Input.mousePosition;
			DoInput ();
		}
		// GetKey is true every frame the key is held, so holding Space calls DoInput repeatedly
		// using the last press and release positions.
		if (Input.GetKey(KeyCode.Space)){
			DoInput();
		}
	}

	void Start(){
		Time.timeScale = 1f;

		// to reload production instance after last one instantiate.
		newOnce = Instantiate(ball2,
		              ball.transform.position,		// holdball
		              ball.transform.rotation) as GameObject;

		ballAnimation = newOnce.GetComponent<Animation>();
		ballCount = 25;

              AudioSource[] sounds = GetComponents<AudioSource>();
              sound01 = sounds[0];
	}

	void DoInput ()
	{
		// No throw while paused at timeScale 0; after a throw timeScale is 1.8, so this check
		// still passes.
		if (Time.timeScale == 0) {
			return;
		}

		// get Vec 3
		Vector3 mouseStartPos = new Vector3 (); // empty
		Vector3 mouseEndPos = new Vector3 ();	// empty

		// Both points share one depth just past the near plane, so the drag becomes a world-space
		// vector; a drag of zero gives zero force and no throw.
		touchStart.z = Camera.main.nearClipPlane + 0.1f;
		touchEnd.z = Camera.main.nearClipPlane + 0.1f;

		mouseStartPos = Camera.main.ScreenToWorldPoint(touchStart);
		mouseEndPos = Camera.main.ScreenToWorldPoint(touchEnd);




		// add force ball
		Vector3 force = mouseEndPos - mouseStartPos;
		Debug.Log ("power is " + force);

		// Weak drags are boosted and strong ones damped, e.g. y 3.0 becomes 4.2, y 5.0 becomes
		// 4.5; values from 3.6 to 4.4 and exactly 4.9 pass unchanged.
		if(force.y < 3.6f){ // up
			force = new Vector3(force.x, force.y * 1.4f, force.z); // min
		}
		if(force.y > 4.4f && force.y < 4.9f){ // down
			force = new Vector3(force.x, force.y * 0.8f, force.z); // normal
		}
		if(force.y > 4.9f ){ // up
			force = new Vector3(force.x, force.y * 0.9f, force.z); // max
		}

		// The vertical drag drives both the forward and the upward impulse, so horizontal drag has
		// no effect.
		Vector3 force2 = new Vector3(force.y, force.y, force.z);


		// instantiate is stoped
		if (force.y > 0.8f && ballAnimation.isPlaying == false) {
			// Only a waiting ball, still a trigger, is thrown; after the last throw newOnce is the
			// thrown ball, and a bonus won since then is spawned below.
			if (newOnce.collider.isTrigger) {
				sound01.PlayOneShot(sound01.clip);
				newOnce.collider.isTrigger = false;
				newOnce.rigidbody.constraints = RigidbodyConstraints.None;
				newOnce.rigidbody.AddForce (new Vector3 (force2.x * speedX, force2.x * speedY, force2.z), ForceMode.Impulse);
							Time.timeScale = 1.8f;
				Physics.gravity = new Vector3 (0, -9.6f, 0);
			}

			// stop instantiating when no balls are left
			if (ballCount < 1) {
				return;
			}
			// instantiate another
			newOnce = Instantiate(ball2,
		              ball.transform.position,
		              ball.transform.rotation) as GameObject;
			// get animator
			ballAnimation = newOnce.GetComponent<Animation>();
			// counter count for instantiate ball
			ballCount--;
		}
	}

	void increaseBonouseBall(){
		// A count of zero gets no bonus, so a bonus cannot restart a finished round.
		if (ballCount == 0) { return; }
		ballCount = ballCount + 1;
	}

	void CreateLine(Vector3 p1, Vector3 p2) {
		//		for debug purpose
		Object.Destroy(lineRenderer);
	
		lineRenderer = new GameObject();
		lineRenderer.name = "LineRenderer";
		LineRenderer line = (LineRenderer) lineRenderer.AddComponent(typeof(LineRenderer));
		line.SetVertexCount(2);
		line.SetWidth(0.001f, 0.001f);
		line.SetPosition(0, p1);
		line.SetPosition(1, p2);
	}
}
