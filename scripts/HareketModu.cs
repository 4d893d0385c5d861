/// <summary>
/// The axes a Joystick moves on; the first, default member moves on both.
/// </summary>
public enum HareketModu
{
    HerIkiEksen,
    SadeceX,
    SadeceY
}
