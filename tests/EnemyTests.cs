using Microsoft.Xna.Framework;
using Xunit;

namespace Contra_4_Player.Tests
{
    public class EnemyTests
    {
        static Playerz[] Players()
        {
            return new[] { new Playerz(), new Playerz(), new Playerz(), new Playerz() };
        }

        [Fact]
        public void Reaper_SprayFramesAlternate()
        {
            var reaper = new Enemy();
            reaper.New_Enemy(5000, 49, "reaper", 1);
            reaper.movement = 200;
            reaper.move_target.X = -10000;
            var p = Players();
            var frames = new Rectangle[3];
            for (int i = 0; i < 30; i++)
            {
                reaper.MoveMe(p, null, 800, 480);
                if (reaper.movement % 10 == 0)
                    frames[(200 - reaper.movement) / 10 - 1] = reaper.sprite_rectangle;
            }
            Assert.NotEqual(frames[0], frames[1]);
            Assert.Equal(frames[0], frames[2]);
        }
    }
}
