using UnityEngine;

public class AnimPlay2 : MonoBehaviour {
    private Animation anim;
    public bool move;
    public Transform target;
    public float speed;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animation>();
        // This object is destroyed two seconds after Start, whether or not it arrived.
        Invoke("des", 2);
    }
	
	// Update is called once per frame
	void Update () {
        if (move)
        {
            float step = speed * Time.deltaTime; // calculate distance to move
            // MoveTowards never overshoots; target must be assigned whenever move is true.
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        }
    }
    public void walking()
    {
        if (anim != null)
        {
            anim.Play(anim.clip.name);
        }
    }
    void des()
    {
        Destroy(gameObject);
    }
}
