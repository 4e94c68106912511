/*
 * Moves toward the scene object named Target while move is set, plays the legacy Animation clip
 * when walking is called, and on touching a passenger-tagged collider hides itself and calls
 * waitforPlayer on the Pointer of the Car-tagged object.
 */
using UnityEngine;

public class AnimPlay : MonoBehaviour {
    private Animation anim;
    public bool move;
    Transform target;
    public float speed;
    Animator anmtr;
    Pointer point;
	// Use this for initialization
	void Start () {
        anmtr = GetComponent<Animator>();
        anim = GetComponent<Animation>();
        target = GameObject.Find("Target").GetComponent<Transform>();
        point = GameObject.FindGameObjectWithTag("Car").GetComponent<Pointer>();
        
    }
	
	// Update is called once per frame
	void Update () {
        if (move)
        {
            // MoveTowards never overshoots, so with speed 2 and a 0.02 s frame the step is 0.04
            // units.
            float step = speed * Time.deltaTime; // calculate distance to move
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        }
    }
    public void walking()
    {
        anmtr.enabled = false;
        if (anim != null)
        {

            anim.Play(anim.clip.name);
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "passenger")
        {
            print("mil rha ha");
            // Deactivating stops further Update calls on this object.
            gameObject.SetActive(false);
            point.waitforPlayer();
        }
    }
}
