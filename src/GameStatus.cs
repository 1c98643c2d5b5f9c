/*
 * Public enum of four status values, from Initialized through Evaluating.
 */
namespace LoveBirds
{
    public enum GameStatus
    {
        Initialized,
        Running,
        Halted,
        Evaluating
    }
}
