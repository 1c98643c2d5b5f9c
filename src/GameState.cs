/*
 * Internal enum naming three game states: StartMenu, Playing and Running.
 */
namespace LoveBirds
{
    enum GameState
    {
        StartMenu,
        Playing,
        Running,
    }
}
