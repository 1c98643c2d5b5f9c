/*
 * Names nine bird kinds plus None; the title screen uses four of them.
 */
namespace LoveBirds
{
    public enum BirdType
    {
        Blue,
        Pink,
        Green,
        Red,
        Yellow,
        Brown,
        Violet,
        Gold,
        Black,
        None,
    } 
}
