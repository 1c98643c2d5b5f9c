namespace LoveBirds
{
    /// <summary>
    /// Object ids with a meaning of their own; YellowBird is the id of the cannon body.
    /// </summary>
    public enum ObjectEnum
    {
        YellowBird = 15,
    }
}
