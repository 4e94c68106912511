/// <summary>
/// An enum with two values, Top and Bottom, for a banner position.
/// </summary>
public enum BannerPos
{
    Top,
    Bottom
}
