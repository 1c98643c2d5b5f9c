/*
 * Names three balloon colours: blue, orange and green.
 */
namespace LoveBirds
{
    public enum Balloncolor
    {
        blue,
        orange,
        green,
    }
}
