/*
 * Unit tests for Ground: pieces are built by NewGround at y 100, and players are built with a
 * position and a jump_direction (1 rising, 2 falling in these cases). Each player is run through
 * Check_Collision, which returns whether it landed and may move it. Move_Me platform travel,
 * Check_Bullet and Check_Enemy are checked as well.
 */
using Xunit;

namespace Contra_4_Player.Tests
{
    public class GroundTests
    {
        static Ground Piece(string type, float x = 0, float y = 100)
        {
            var g = new Ground();
            g.NewGround(x, y, type, 1, 1);
            return g;
        }

        static Playerz Player(float x, float y, int jump_direction)
        {
            var p = new Playerz();
            p.pos.X = x;
            p.pos.Y = y;
            p.jump_direction = jump_direction;
            return p;
        }

        [Fact]
        public void Check_Collision_LandsAFallingPlayerOnTopButNotARisingOne()
        {
            var stone = Piece("stone");
            var p = Player(10, 69, 2);
            // Falling at 69 onto the stone, whose top is at 100, sets the player at 67 and returns
            // true; at the same spot while rising, the player is left alone.
            Assert.True(stone.Check_Collision(ref p));
            Assert.Equal(67, p.pos.Y);
            p = Player(10, 69, 1);
            Assert.False(stone.Check_Collision(ref p));
            Assert.Equal(69, p.pos.Y);
        }

        [Fact]
        public void Check_Collision_SolidPiecesPushFromBelowAndTheSide()
        {
            var crate = Piece("crate");
            var p = Player(40, 198, 1);
            Assert.False(crate.Check_Collision(ref p));
            // Rising at 198 into the crate pushes the player down to 201 and returns false; from
            // the side at −10 it is pushed left to −24.
            Assert.Equal(201, p.pos.Y);
            p = Player(-10, 150, 0);
            crate.Check_Collision(ref p);
            Assert.Equal(-24, p.pos.X);
            // A passive piece lets the player through from the side.
            var tree = Piece("tree");
            p = Player(-10, 150, 0);
            tree.Check_Collision(ref p);
            Assert.Equal(-10, p.pos.X);
        }

        [Fact]
        public void Check_Collision_DownAOnAPassivePieceDropsThrough()
        {
            var tree = Piece("tree");
            var p = Player(10, 67, 2);
            p.check_passive = true;
            Assert.False(tree.Check_Collision(ref p));
            // check_passive on a passive piece moves the player from 67 to 70, below its landing
            // spot, and sets a falling jump so it drops through.
            Assert.Equal(70, p.pos.Y);
            Assert.True(p.jumping);
            Assert.Equal(2, p.jump_direction);
        }

        [Fact]
        public void Move_Me_PlatformsTurnPastTheirEndsAndCarryThePlayerDown()
        {
            var platform = Piece("platformY");
            for (int i = 0; i < 201; i++)
                platform.Move_Me();
            // The platform moves one pixel per call. 200 calls take it from 100 to 300; the 201st
            // reaches 301 and turns it up, and the next call brings it back to 300. spaceY travels
            // 400 the same way.
            Assert.Equal(301, platform.pos.Y);
            Assert.Equal("up", platform.direction);
            platform.Move_Me();
            Assert.Equal(300, platform.pos.Y);
            var space = Piece("spaceY");
            for (int i = 0; i < 401; i++)
                space.Move_Me();
            Assert.Equal(501, space.pos.Y);
            var down = Piece("platformY2");
            Assert.Equal(300, down.pos.Y);
            down.direction = "down";
            var p = Player(10, 268, 2);
            Assert.True(down.Check_Collision(ref p));
            // platformY2 starts at 300. As the stone sets 67 for a top at 100, a still piece at
            // 300 would give 267, so 268 is one pixel lower, carried along by the downward
            // platform.
            Assert.Equal(268, p.pos.Y);
        }

        [Fact]
        public void Check_Bullet_OnlySolidPiecesStopShots()
        {
            var shot = new Bullets();
            shot.NewBullet(10, 110, 20, 110, "normal", Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0, 0);
            Assert.True(Piece("stone").Check_Bullet(shot));
            Assert.False(Piece("tree").Check_Bullet(shot));
        }

        [Fact]
        public void Check_Enemy_LandsAnEnemyWithinOneStepOfTheTop()
        {
            var stone = Piece("stone");
            var e = new Enemy();
            e.New_Enemy(10, 100 - 42 + 2, "skeleton", 1);
            Assert.True(stone.Check_Enemy(ref e));
            Assert.Equal(58, e.pos.Y);
        }
    }
}
