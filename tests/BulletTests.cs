/*
 * Unit tests for Bullets: each builds a shot through NewBullet and checks the fields it sets, how
 * MoveMe clears a shot by emptying its type, and how CheckKill and CheckHit decide contact with a
 * player or an enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Contra_4_Player.Tests
{
    public class BulletTests
    {
        /// <summary>
        /// Builds a shot at (x, y) aimed 10 to the right, so it flies level; bonus is passed
        /// through, and the final 0 fills the owner that the six-argument call leaves at -1.
        /// </summary>
        static Bullets Shot(string type, float x = 0, float y = 0, int bonus = 0)
        {
            var b = new Bullets();
            b.NewBullet(x, y, x + 10, y, type, SpriteEffects.None, bonus, 0);
            return b;
        }

        [Fact]
        public void NewBullet_TypeSetsSpeedDamageAndSide()
        {
            var machinegun = Shot("machinegun", bonus: 4);
            Assert.Equal(15, machinegun.speed);
            Assert.Equal(1.5f, machinegun.damage);
            Assert.False(machinegun.evil);
            var green = Shot("green");
            Assert.True(green.evil);
            Assert.Equal(new Rectangle(5, 0, 5, 2), green.sprite_rectangle);
            // A 10-pixel aim along x comes back as the unit vector (1, 0).
            Assert.Equal(new Vector2(1, 0), green.target);
            // An enemy's shot has no bonus damage and no owner.
            var enemy = new Bullets();
            enemy.NewBullet(0, 0, 0, 10, "sk_shot", SpriteEffects.None);
            Assert.Equal(1, enemy.damage);
            Assert.Equal(-1, enemy.owner);
        }

        [Fact]
        public void MoveMe_ClearsBulletsOutsideTheViewOrTheLevel()
        {
            var inside = Shot("normal");
            inside.MoveMe(1000, 1000, -500, -500, 0, 0, 800, 480);
            Assert.Equal("normal", inside.type);
            // Only the first MoveMe argument differs between these two cases. With 2000, the shot
            // at 795 is still inside the level, so leaving the 800-wide view is what clears it.
            // With 1000, the shot at 495 is cleared by the level bound even though the view still
            // covers it.
            var pastView = Shot("normal", x: 795);
            pastView.MoveMe(2000, 1000, -500, -500, 0, 0, 800, 480);
            Assert.Equal("", pastView.type);
            var pastLevel = Shot("normal", x: 495);
            pastLevel.MoveMe(1000, 1000, -500, -500, 0, 0, 800, 480);
            Assert.Equal("", pastLevel.type);
        }

        [Fact]
        public void CheckKill_ACrouchingPlayerDucksShotsAtHeadHeight()
        {
            var p = new Playerz();
            var shot = Shot("green", 10, 5);
            Assert.True(shot.CheckKill(p));
            p.check_down = true;
            // Crouching saves the player only from the shot at height 5; the one at 20 still hits.
            Assert.False(shot.CheckKill(p));
            Assert.True(Shot("green", 10, 20).CheckKill(p));
        }

        [Fact]
        public void CheckHit_TouchingEdgesHit()
        {
            var e = new Enemy();
            e.New_Enemy(0, 0, "mermaid", 1);
            // At 45 the shot just meets the mermaid's edge and counts; one pixel further it
            // misses.
            Assert.True(Shot("normal", 45, 0).CheckHit(e));
            Assert.False(Shot("normal", 46, 0).CheckHit(e));
        }
    }
}
