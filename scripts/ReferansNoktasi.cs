/// <summary>
/// The screen corner a static Joystick is placed from.
/// </summary>
public enum ReferansNoktasi
{
    SolAlt,
    SolUst,
    SagAlt,
    SagUst
}
