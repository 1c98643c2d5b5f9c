namespace LoveBirds
{
    /// <summary>
    /// Start targets that are not level numbers.
    /// </summary>
    public enum LevelEnum
    {
        MainMenu = 58,
    }
}
