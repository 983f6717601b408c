/*
 * Unit tests for Playerz: newgun codes, the values ResetMe sets on respawn, and the per-frame
 * vertical steps of a jump driven by MoveMe.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Contra_4_Player.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void newgun_SetsGunAndReloadAndOtherCodesKeepTheGun()
        {
            var p = new Playerz();
            p.newgun(4);
            Assert.Equal("laser", p.gun);
            Assert.Equal(6, p.reload);
            p.attack_time = 3;
            // Code 9 changes no gun yet still clears attack_time, so any code ends a running
            // attack wait.
            p.newgun(9);
            Assert.Equal("laser", p.gun);
            Assert.Equal(0, p.attack_time);
        }

        [Fact]
        public void ResetMe_AppliesTheBonusesAtTheCheckpoint()
        {
            var p = new Playerz();
            p.bonus_speed = 5;
            p.bonus_jump = 2;
            p.checkpoint = new Vector2(10.7f, 20.2f);
            p.dead = 150;
            p.ResetMe();
            Assert.Equal(3, p.speed, 3);
            Assert.Equal(38, p.jump_max);
            // The spawn point is the checkpoint with its fractions dropped: (10.7, 20.2) gives
            // (10, 20).
            Assert.Equal(new Vector2(10, 20), p.pos);
            Assert.Equal(0, p.dead);
            Assert.Equal(200, p.invulnerable);
        }

        [Fact]
        public void Jump_RisesEasesIntoTheApexThenFallsFaster()
        {
            var p = new Playerz();
            p.Jump();
            var steps = new float[36];
            for (int i = 0; i < steps.Length; i++)
            {
                float y = p.pos.Y;
                p.MoveMe(0, 0, false);
                steps[i] = p.pos.Y - y;
                // A second jump in the air is ignored.
                p.Jump();
            }
            // From a standstill the jump rises 3 per frame, slows to 1 by frame 28, falls 1 at
            // frame 30 and speeds up to 3 by frame 35.
            Assert.Equal(-3, steps[0]);
            Assert.Equal(-1, steps[28]);
            Assert.Equal(1, steps[30]);
            Assert.Equal(3, steps[35]);
        }
    }
}
