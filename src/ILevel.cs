/*
 * Defines what a screen implements: Initialize with a sprite batch, content, graphics, screen size
 * and level number, then Update with gesture samples and Draw with a sprite batch. Screens report
 * choices through events that carry a level number, with a hit count added for success and a flag
 * for sound.
 */
namespace LoveBirds
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input.Touch;

    public delegate void EndLevel(int level);
    public delegate void Success(int level, int hitcnt);
	public delegate void Failure(int level);
	public delegate void Levels(int level);
	public delegate void Retry(int level);
	public delegate void Start(int level);
    public delegate void SoundStatus(bool soundStatus);

    public interface ILevel
    {
        event EndLevel EndLevelEvent;

        event Success SuccessEvent;
		event Failure FailureEvent;
        event Levels StageLevelEvent;
		event Retry RetryEvent;
		event Start StartEvent;
        event SoundStatus SoundStatusEvent;

        ContentBackup ContentBackUp { get; set; }
        bool EnableSounds { get; set; }
        
        void Initialize(SpriteBatch Sprite, ContentBackup Content, GraphicsDeviceManager Graphics,
            float Width, float Height, int levelNumber);
        void Update(GestureSample gesture);
        void Draw(SpriteBatch sprite);
        GameData GameInfo { get; set; }
    }
}
