// Stand-in for GUI Animator FREE's animated element (GUIAnimFREE): playing in shows its object,
// playing out hides it; with auto animation on it plays in at its Start.
using UnityEngine;

public class GUIAnimFREE : MonoBehaviour
{
    void Start()
    {
        if (GUIAnimSystemFREE.Instance.m_AutoAnimation)
        {
            PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        }
    }

    public void PlayInAnims(GUIAnimSystemFREE.eGUIMove howToMove)
    {
        gameObject.SetActive(true);
    }

    public void PlayOutAnims(GUIAnimSystemFREE.eGUIMove howToMove)
    {
        gameObject.SetActive(false);
    }
}
