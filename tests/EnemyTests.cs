/*
 * Unit tests for Enemy: each creates one with New_Enemy, then either drives MoveMe against four
 * default players or calls hurtme, and checks its frames, life, death count, touches and shots.
 */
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
                // movement starts at 200 and is read after each MoveMe. Readings of 190, 180 and
                // 170 map through (200 − movement) / 10 − 1 to slots 0, 1 and 2, so 30 calls fill
                // all three if movement drops by one per call.
                if (reaper.movement % 10 == 0)
                    frames[(200 - reaper.movement) / 10 - 1] = reaper.sprite_rectangle;
            }
            Assert.NotEqual(frames[0], frames[1]);
            Assert.Equal(frames[0], frames[2]);
        }

        [Fact]
        public void hurtme_KillsAtZeroLifeAndStartsTheDeathCount()
        {
            var boss = new Enemy();
            boss.New_Enemy(0, 0, "boss1", 2);
            // 59 damage leaves boss1 alive and one more kills it, so its life here is above 59 and
            // at most 60.
            boss.hurtme(59);
            Assert.True(boss.alive);
            boss.hurtme(1);
            Assert.False(boss.alive);
            Assert.Equal(100, boss.death);
            var skeleton = new Enemy();
            skeleton.New_Enemy(0, 0, "skeleton", 1);
            skeleton.hurtme(1);
            Assert.Equal(40, skeleton.death);
            Assert.Equal(12, skeleton.pos.Y);
        }

        [Fact]
        public void MoveMe_TouchKillsAPlayerUnlessInvulnerableAndUsesUpASkull()
        {
            var p = Players();
            p[0].invulnerable = 0;
            var skull = new Enemy();
            skull.New_Enemy(10, 10, "skull", 1);
            // The skull at (10, 10) overlaps the default-placed players, and only p[0] has had its
            // invulnerable cleared.
            skull.MoveMe(p, null, 800, 480);
            Assert.Equal(1, p[0].dead);
            // The others, invulnerable since they spawned, live.
            Assert.Equal(0, p[1].dead);
            Assert.False(skull.alive);
            Assert.InRange(skull.death, 1, 10);
        }

        [Fact]
        public void Bigreaper_FiresFiveShotsAfterTakingAim()
        {
            var reaper = new Enemy();
            reaper.New_Enemy(0, 0, "bigreaper", 1);
            var p = Players();
            p[0].pos = new Vector2(5000, 5000);
            p[1].alive = p[2].alive = p[3].alive = false;
            int shots = 0;
            // Only p[0] is alive, far off at (5000, 5000), so the aim kept in move_target is that
            // player's position plus (11, 5). MoveMe returns true on each frame it fires, five
            // times in 120.
            for (int i = 0; i < 120; i++)
                if (reaper.MoveMe(p, null, 800, 480))
                    shots++;
            Assert.Equal(5, shots);
            Assert.Equal(new Vector2(5011, 5005), reaper.move_target);
        }
    }
}
