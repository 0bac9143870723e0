/// <summary>
/// Defines five event kinds as named constants, numbered from zero starting with Link.
/// </summary>
public enum EventType
{
    Link,
    Dropper,
    Fill,
    Select,
    OtherEvent
}
