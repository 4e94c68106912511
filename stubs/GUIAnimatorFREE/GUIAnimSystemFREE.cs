// Stand-in for GUI Animator FREE's animation system (GUIAnimSystemFREE): one instance for the
// program, the auto-animation switch, and the raycaster and button switches kept in public
// static fields so the player's `show GUIAnimSystemFREE` can read them.
using UnityEngine;

public class GUIAnimSystemFREE
{
    public enum eGUIMove { SelfAndChildren, OnlySelf }

    static GUIAnimSystemFREE instance;

    // The canvas last given to SetGraphicRaycasterEnable, and whether its raycaster is on.
    public static string GraphicRaycasterCanvas;
    public static bool GraphicRaycasterEnabled = true;
    // Whether EnableAllButtons last turned the buttons on.
    public static bool ButtonsEnabled = true;

    static GUIAnimSystemFREE()
    {
        EngineHost.Resetting += () =>
        {
            instance = null;
            GraphicRaycasterCanvas = null;
            GraphicRaycasterEnabled = true;
            ButtonsEnabled = true;
        };
    }

    public static GUIAnimSystemFREE Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GUIAnimSystemFREE();
            }
            return instance;
        }
    }

    // While true, every GUIAnimFREE plays in at its Start.
    public bool m_AutoAnimation = true;

    public void SetGraphicRaycasterEnable(Canvas canvas, bool enable)
    {
        GraphicRaycasterCanvas = canvas == null ? null : canvas.name;
        GraphicRaycasterEnabled = enable;
    }

    public void EnableAllButtons(bool enable)
    {
        ButtonsEnabled = enable;
    }
}
