/*
 * Runs a loading screen gated on privacy consent: the privacy panel stays up until the player
 * accepts, which stores privacy=1. From then on, Update turns this object clockwise each frame and
 * loads the Main menu scene once it has turned far enough.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SimpleLoading : MonoBehaviour {


    Transform rectComponent;
    Image imageComp;
    public GameObject privacy_policy;

    public float rotateSpeed = 200f;
    // Use this for initialization
    void Start () {
        if (!PlayerPrefs.HasKey("privacy"))
        {
            PlayerPrefs.SetInt("privacy", 0);
        }
        if (PlayerPrefs.GetInt("privacy") == 1)
        {
            privacy_policy.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
        if(PlayerPrefs.GetInt("privacy")==1)
        {
            // rotation.z is a quaternion component, not an angle. Starting from no rotation, z
            // reaches -0.9 after about 128 degrees, which takes about 0.64 seconds at the default
            // 200 degrees per second.
            if (transform.rotation.z * 100 > -90f)
            {
                transform.Rotate(0f, 0f, -(rotateSpeed * Time.deltaTime));
            }
            else
            {
                StartCoroutine(nextlevelload());
            }
        }
        
        
	}

    IEnumerator nextlevelload()
    {
        yield return new WaitForSeconds(0f);
        Application.LoadLevel("Main menu");

    }
    public void privacy_acept()
    {
        PlayerPrefs.SetInt("privacy", 1);
        privacy_policy.SetActive(false);
    }
    public void read_more()
    {
        Application.OpenURL("https://privacy.example/policy/privacypolicy");
        // Both buttons record consent and hide the panel; this one also opens the policy page in
        // the browser.
        PlayerPrefs.SetInt("privacy", 1);
        privacy_policy.SetActive(false);
    }
}
