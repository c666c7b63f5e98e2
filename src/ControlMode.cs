/// <summary>
/// Two control schemes, numbered from 1: simple and touch.
/// </summary>
public enum ControlMode
{
    simple = 1,
    touch = 2
}
