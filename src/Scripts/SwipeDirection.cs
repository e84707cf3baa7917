/// <summary>
/// A swipe direction enum with one member, None, valued zero.
/// </summary>
public enum SwipeDirection
{
    None
}
