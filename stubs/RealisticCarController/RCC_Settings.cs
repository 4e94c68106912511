// Stand-in for Realistic Car Controller's settings (RCC_Settings): the mobile controller kinds and
// the one chosen, kept in a public static field so the player's `show RCC_Settings` can read it.
using UnityEngine;

public class RCC_Settings
{
    public enum MobileController { TouchScreen, SteeringWheel }

    // The mobile controller last chosen through RCC.SetMobileController.
    public static MobileController ChosenMobileController;

    static RCC_Settings()
    {
        EngineHost.Resetting += () => ChosenMobileController = MobileController.TouchScreen;
    }
}
