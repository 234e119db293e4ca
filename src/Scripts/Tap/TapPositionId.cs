/// <summary>
/// Three tap regions, with CENTER first at zero.
/// </summary>
public class TapPositionId
{
    public enum ID
    {
        CENTER = 0,
        LEFT,
        RIGHT,
    };
};
