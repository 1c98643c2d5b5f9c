/*
 * Five direction kinds; title-screen birds use Custom with explicit path points.
 */
namespace LoveBirds
{
    public enum Direction
    {
        Horizontal,
        Vertical,
        Inclined,
        Custom,
        Right
    }
}
