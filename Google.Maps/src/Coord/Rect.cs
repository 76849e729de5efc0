namespace Google.Maps.Coord
{
    /// <summary>
    /// A rectangle of map coordinates. The shape files alias Rect to this type so that the name
    /// does not resolve to UnityEngine.Rect; none of them reads a member of it.
    /// </summary>
    internal struct Rect
    {
    }
}
