/*
 * Shows one of two control-choice images and stores the choice under "control": 1 for the button
 * image, 2 for the arrow image.
 */
using UnityEngine;

public class tiltdropdown : MonoBehaviour
{
    public GameObject buttonimage;
    public GameObject arrowimage;

    void Start()
    {
        // Any value other than 1, including 0 when unset, selects the arrow.
        if (PlayerPrefs.GetInt("control") == 1)
        {
            buttontrue();
        }
        else
        {
            arrowtrue();
        }
    }

    public void buttontrue()
    {
        buttonimage.SetActive(true);
        arrowimage.SetActive(false);

        PlayerPrefs.SetInt("control", 1);
    }

    public void arrowtrue()
    {
        buttonimage.SetActive(false);
        arrowimage.SetActive(true);

        PlayerPrefs.SetInt("control",2);
    }
}
