// Stand-in for Realistic Car Controller's static helper (RCC): choosing the mobile controller,
// which is kept in RCC_Settings.
public static class RCC
{
    public static void SetMobileController(RCC_Settings.MobileController mobileController)
    {
        RCC_Settings.ChosenMobileController = mobileController;
    }
}
