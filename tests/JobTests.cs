/*
 * End-to-end scenarios that run the whole game. Each test hands Run a coroutine that receives the
 * Game1 and its virtual pads. The coroutine steers the pads with Hold, Stick and Tap and yields so
 * frames pass between steps, using Frames for a fixed count and Until to wait on a condition. Game
 * state is read and written by field name through Get and Set, and most scenarios start with
 * Begin, after which the first pad's player is splayers[0]. Assertions sit between yields, so each
 * one checks the state left by the frames just run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Contra_4_Player.Tests.Play;

namespace Contra_4_Player.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_LoadsEveryAssetAndShowsTheTitle()
        {
            // No pads are given, so the title is checked after five frames with nobody joining.
            Run((g, pad) => Title(g), pads: 0);
        }

        IEnumerable<object> Title(Game1 g)
        {
            foreach (var f in Frames(5)) yield return f;
            Assert.NotNull(g.Get<SpriteFont>("font"));
            Assert.All(g.Get<Texture2D[]>("backgrounds"), Assert.NotNull);
            Assert.All(g.Get<SoundEffect[]>("sounds"), Assert.NotNull);
            Assert.All(g.Get<Song[]>("songs"), Assert.NotNull);
            Assert.Equal(0, g.Get<int>("level"));
            Assert.DoesNotContain(g.Get<Playerz[]>("splayers"), p => p.alive);
        }

        [Fact]
        public void Join_AReadiesEachPadAndStartReleasedBeginsLevelOne()
        {
            Run((g, pad) => Join(g, pad), pads: 2);
        }

        IEnumerable<object> Join(Game1 g, Pad[] pad)
        {
            var players = g.Get<Playerz[]>("splayers");
            foreach (var f in Tap(pad[0], Pad.A)) yield return f;
            Assert.True(players[0].alive);
            Assert.False(players[1].alive);
            foreach (var f in Tap(pad[1], Pad.A)) yield return f;
            Assert.True(players[1].alive);
            // Level stays 0 while Start is held and becomes 1 on the frame after release, so the
            // game starts on release, not on press.
            pad[0].Hold(Pad.Start);
            foreach (var f in Frames(3)) yield return f;
            Assert.Equal(0, g.Get<int>("level"));
            pad[0].Hold(Pad.Start, false);
            yield return null;
            Assert.Equal(1, g.Get<int>("level"));
            Assert.Equal(10, g.Get<int>("lives"));
        }

        [Fact]
        public void Quit_BOnTheTitleEndsTheGame()
        {
            Run((g, pad) => Quit(pad[0]), limit: 100);
        }

        IEnumerable<object> Quit(Pad pad)
        {
            // B stays held and the coroutine never ends by itself, so the run stops only when the
            // game exits or at the limit of 100 given to Run.
            pad.Hold(Pad.B);
            while (true)
                yield return null;
        }

        [Fact]
        public void Play_DropThroughMoveWithTheCameraAndFire()
        {
            Run((g, pad) => Moves(g, pad[0]));
        }

        IEnumerable<object> Moves(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            // P1 stands on a passive cliff; down + A drops it to the grass below.
            float top = p.pos.Y;
            // Down is held for two frames before the A tap and is let go only after A, so both are
            // down together.
            pad.Stick(0, -1);
            foreach (var f in Frames(2)) yield return f;
            foreach (var f in Tap(pad, Pad.A)) yield return f;
            pad.Stick(0, 0);
            foreach (var f in Until(() => !p.jumping)) yield return f;
            Assert.True(p.pos.Y > top + 20, "dropped to " + p.pos.Y);
            // between is the camera position; 60 frames pushing right must move the player more
            // than 60 and drag the camera more than 30 with it.
            float x = p.pos.X, camera = g.Get<Vector2>("between").X;
            pad.Stick(1, 0);
            foreach (var f in Frames(60)) yield return f;
            pad.Stick(0, 0);
            Assert.True(p.pos.X > x + 60, "moved to " + p.pos.X);
            Assert.True(g.Get<Vector2>("between").X > camera + 30, "camera stayed");
            foreach (var f in Tap(pad, Pad.X)) yield return f;
            // The new shot must carry the player's gun as its type, not be evil, and be owned by
            // index 0.
            Assert.Contains(g.Get<List<Bullets>>("bullet"), b => b.type == p.gun && !b.evil && b.owner == 0);
        }

        [Fact]
        public void Guns_ShootingThePickupGivesTheShooterAnotherGun()
        {
            Run((g, pad) => Guns(g, pad[0]));
        }

        IEnumerable<object> Guns(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            // Spawn_Gun puts a pickup in play. With the stick at (0, 1), the opposite of the down
            // push used for dropping, X is held until gun_trigger clears.
            g.Spawn_Gun();
            pad.Stick(0, 1);
            pad.Hold(Pad.X);
            foreach (var f in Until(() => !g.Get<bool>("gun_trigger"))) yield return f;
            pad.Hold(Pad.X, false);
            Assert.NotEqual("normal", p.gun);
            // The shot is taken only once attack_time is back at 0, so the last bullet comes from
            // the new gun.
            foreach (var f in Until(() => p.attack_time == 0)) yield return f;
            foreach (var f in Tap(pad, Pad.X)) yield return f;
            Assert.Equal(p.gun, g.Get<List<Bullets>>("bullet").Last().type);
        }

        [Fact]
        public void Enemies_AFiringEnemyShootsAndPlayerShotsKillAndRemoveIt()
        {
            Run((g, pad) => Enemies(g, pad[0]));
        }

        IEnumerable<object> Enemies(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            var enemies = g.Get<List<Enemy>>("enemies");
            var dragon = new Enemy();
            // The dragon is placed 150 right of and 60 above the player, and the player gets a
            // huge invulnerable count, so the dragon's shots cannot end the scenario.
            dragon.New_Enemy(p.pos.X + 150, p.pos.Y - 60, "dragon", 1);
            enemies.Add(dragon);
            p.invulnerable = 100000;
            foreach (var f in Until(() => g.Get<List<Bullets>>("bullet").Any(b => b.evil && b.type == "sk_shot"))) yield return f;
            float life = dragon.life;
            pad.Hold(Pad.X);
            // Holding X until life drops shows the shots reach the dragon; once dead, it stays in
            // enemies for a while and is removed only afterwards.
            foreach (var f in Until(() => dragon.life < life)) yield return f;
            foreach (var f in Until(() => !dragon.alive)) yield return f;
            pad.Hold(Pad.X, false);
            Assert.Contains(dragon, enemies);
            foreach (var f in Until(() => !enemies.Contains(dragon))) yield return f;
        }

        [Fact]
        public void Death_ShotFallOrTouchKillsAndTheRespawnTakesALife()
        {
            Run((g, pad) => Deaths(g, pad[0]));
        }

        IEnumerable<object> Deaths(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            var bullets = g.Get<List<Bullets>>("bullet");
            var shot = new Bullets();
            // A green shot starts 40 right of the player, 10 below its position, and flies left
            // into it.
            shot.NewBullet(p.pos.X + 40, p.pos.Y + 10, p.pos.X, p.pos.Y + 10, "green", SpriteEffects.None);
            bullets.Add(shot);
            for (int death = 0; death < 3; death++)
            {
                // invulnerable is cleared before each death because every respawn grants it again
                // (200 in the ResetMe test).
                p.invulnerable = 0;
                // The second death comes from placing the player at the level's Max.Y, the third
                // from a skeleton placed on the player.
                if (death == 1)
                    p.pos.Y = g.Get<Vector2>("Max").Y;
                if (death == 2)
                {
                    var skeleton = new Enemy();
                    skeleton.New_Enemy(p.pos.X, p.pos.Y, "skeleton", 1);
                    g.Get<List<Enemy>>("enemies").Add(skeleton);
                }
                foreach (var f in Until(() => p.dead > 0)) yield return f;
                // The killing shot is gone. Each respawn spends one life, leaving 6, 5 and then 4,
                // and puts the player at most 4 below the checkpoint.
                Assert.DoesNotContain(shot, bullets);
                foreach (var f in Until(() => p.dead == 0)) yield return f;
                Assert.Equal(6 - death, g.Get<int>("lives"));
                Assert.InRange(p.pos.Y - p.checkpoint.Y, 0, 4);
            }
        }

        [Fact]
        public void Pause_StartFreezesAndResumesAndBackReturnsToTheTitle()
        {
            Run((g, pad) => Pause(g, pad[0]));
        }

        IEnumerable<object> Pause(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            // While paused, 10 frames with the stick pushed right leave pos unchanged; after
            // unpausing, the same stick moves the player right.
            foreach (var f in Tap(pad, Pad.Start)) yield return f;
            Assert.True(g.Get<bool>("paused"));
            var at = p.pos;
            pad.Stick(1, 0);
            foreach (var f in Frames(10)) yield return f;
            Assert.Equal(at, p.pos);
            foreach (var f in Tap(pad, Pad.Start)) yield return f;
            foreach (var f in Frames(10)) yield return f;
            pad.Stick(0, 0);
            Assert.True(p.pos.X > at.X);
            // Pausing again and pressing Back leaves the game at the title, level 0.
            foreach (var f in Tap(pad, Pad.Start)) yield return f;
            foreach (var f in Tap(pad, Pad.Back)) yield return f;
            Assert.Equal(0, g.Get<int>("level"));
        }

        [Fact]
        public void GameOver_StartSpendsAContinueElseReturnsToTheTitle()
        {
            Run((g, pad) => GameOver(g, pad[0]));
        }

        IEnumerable<object> GameOver(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            // Zero lives and a dead player bring up game_over on the next frame.
            g.Set("lives", 0);
            p.dead = 1;
            yield return null;
            Assert.True(g.Get<bool>("game_over"));
            // Start spends a continue, leaving 2, refills lives to 7 and revives the player.
            foreach (var f in Tap(pad, Pad.Start)) yield return f;
            Assert.False(g.Get<bool>("game_over"));
            Assert.Equal(2, g.Get<int>("continues"));
            Assert.Equal(7, g.Get<int>("lives"));
            Assert.Equal(0, p.dead);
            // With no continues left, Start returns to the title instead.
            g.Set("continues", 0);
            g.Set("lives", 0);
            p.dead = 1;
            yield return null;
            foreach (var f in Tap(pad, Pad.Start)) yield return f;
            Assert.Equal(0, g.Get<int>("level"));
        }

        [Fact]
        public void LevelEnd_UpgradePointsAreSpentAndApplyOnTheNextLevel()
        {
            Run((g, pad) => Upgrades(g, pad[0]));
        }

        IEnumerable<object> Upgrades(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            // bossdead 2 ends the level after one frame, and the player then has 2 points to spend
            // in levels.
            g.Set("bossdead", 2);
            yield return null;
            Assert.True(g.Get<bool>("next_level"));
            Assert.Equal(2, p.levels);
            // Each stick push is followed by a released frame, so one push moves the choice once.
            // The first push lands on speed, which Y buys.
            pad.Stick(0, -1);
            yield return null;
            pad.Stick(0, 0);
            yield return null;
            foreach (var f in Tap(pad, Pad.Y)) yield return f;
            Assert.Equal(1, p.bonus_speed);
            Assert.Equal(1, p.levels);
            pad.Stick(0, -1);
            yield return null;
            pad.Stick(0, 0);
            // With bonus_jump already at 8, Y on the jump choice spends nothing and changes
            // nothing.
            p.bonus_jump = 8;
            foreach (var f in Tap(pad, Pad.Y)) yield return f;
            Assert.Equal(8, p.bonus_jump);
            Assert.Equal(1, p.levels);
            foreach (var f in Tap(pad, Pad.Start)) yield return f;
            Assert.Equal(2, g.Get<int>("level"));
            // Start moves to level 2, where the bonuses apply: speed 2.2 from one speed point and
            // jump_max 62 from eight jump points. Together with ResetMe's 5 → 3 and 2 → 38, these
            // fit steps of 0.2 speed and 4 jump per point.
            Assert.Equal(2.2f, p.speed, 3);
            Assert.Equal(62, p.jump_max);
        }

        [Fact]
        public void Levels_EachLevelBuildsAndItsFirstTriggerFires()
        {
            Run((g, pad) => Levels(g, pad[0]));
        }

        IEnumerable<object> Levels(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            // Where the camera wakes each level's first miniboss, boss or wave.
            var triggers = new[] { new Vector2(1900, 0), new Vector2(0, -420), new Vector2(2000, 0), new Vector2(3200, 0),
                new Vector2(-3100, 0), new Vector2(0, -700), new Vector2(3700, 0) };
            // Levels 1 to 8 must each build ground, enemies and a width with Max above Min; level
            // 8 has no trigger entry and stops after the build.
            for (int level = 1; level <= 8; level++)
            {
                g.Set("level", level);
                g.Level_Setup();
                Assert.NotEmpty(g.Get<List<Ground>>("grounds"));
                Assert.NotEmpty(g.Get<List<Enemy>>("enemies"));
                Assert.True(g.Get<Vector2>("Max").X > g.Get<Vector2>("Min").X);
                if (level == 8)
                    break;
                // Placing both the player and between at the trigger fires it within one frame. On
                // level 3 the trigger locks the left bound at 1600 instead of starting a miniboss.
                p.pos = triggers[level - 1];
                g.Set("between", triggers[level - 1]);
                yield return null;
                if (level == 3)
                    Assert.Equal(1600, g.Get<Vector2>("Min").X);
                else
                    Assert.True(g.Get<bool>("miniboss"), "level " + level);
            }
        }

        [Fact]
        public void Ending_TheReapersDeathSetsTheLastSceneAndRollsTheCredits()
        {
            Run((g, pad) => Ending(g, pad[0]));
        }

        IEnumerable<object> Ending(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            g.Set("level", 8);
            g.Level_Setup();
            g.Get<Playerz[]>("splayers")[0].invulnerable = 100000;
            var enemies = g.Get<List<Enemy>>("enemies");
            // The big reaper is shot down while it shows above the arena; the reaper comes down.
            foreach (var f in Until(() => enemies[0].movement == 150)) yield return f;
            // hurtme with the enemy's whole life kills it outright.
            enemies[0].hurtme(enemies[0].life);
            foreach (var f in Until(() => enemies.Any(e => e.type == "reaper" && e.land))) yield return f;
            var reaper = enemies.Single(e => e.type == "reaper");
            reaper.hurtme(reaper.life);
            // One frame after the reaper dies, back_num is 4. One more frame brings the credits,
            // whose first line moves up as locationY falls.
            yield return null;
            Assert.Equal(4, g.Get<int>("back_num"));
            yield return null;
            var credits = g.Get<List<Scroll>>("scrolls");
            Assert.NotEmpty(credits);
            float y = credits[0].locationY;
            foreach (var f in Frames(10)) yield return f;
            Assert.True(credits[0].locationY < y);
        }

        [Fact]
        public void Jump_TappedAHopsShortHeldAJumpsFull()
        {
            Run((g, pad) => Jumps(g, pad[0]));
        }

        IEnumerable<object> Jumps(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            var rise = new float[2];
            // Two runs. In the first, A is let go on the frame after it is pressed; in the second,
            // A stays held for the whole jump. rise keeps the highest point reached above the
            // start.
            for (int held = 0; held < 2; held++)
            {
                float ground = p.pos.Y;
                pad.Hold(Pad.A);
                do
                {
                    yield return null;
                    pad.Hold(Pad.A, held == 1);
                    rise[held] = Math.Max(rise[held], ground - p.pos.Y);
                } while (p.jumping);
                pad.Hold(Pad.A, false);
                foreach (var f in Frames(3)) yield return f;
            }
            Assert.InRange(rise[0], 1, 10);
            Assert.True(rise[1] > 60, "held A rose " + rise[1]);
        }

        [Fact]
        public void Overlays_FollowTheCameraClampAtTheLevelEdges()
        {
            Run((g, pad) => Overlays(g, pad));
        }

        IEnumerable<object> Overlays(Game1 g, Pad[] pad)
        {
            foreach (var f in Begin(g, pad)) yield return f;
            int width = g.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = g.GraphicsDevice.PresentationParameters.BackBufferHeight;
            var colour = new Color[1];
            // Level 1 is shorter than the view: the top clamp wins and the background fills it.
            g.Get<Texture2D[]>("backgrounds")[0].GetData(0, new Rectangle(0, 0, 1, 1), colour, 0, 1);
            // Capture gets a buffer the size of the back buffer, which the following frame fills;
            // a pixel's index is row × width + column.
            var screen = Capture = new Color[width * height];
            yield return null;
            Assert.Equal(colour[0], screen[(height - 1) * width + 10]);
            // Level 2 is taller than the view: at its top the background starts at the top row.
            g.Set("level", 2);
            g.Level_Setup();
            // The player at −433 and the camera at −400 put the view at the level's top, so pixel
            // 10 of the top row should be the background's top-left texel.
            g.Get<Playerz[]>("splayers")[0].pos = new Vector2(0, -433);
            g.Set("between", new Vector2(0, -400));
            g.Get<Texture2D[]>("backgrounds")[1].GetData(0, new Rectangle(0, 0, 1, 1), colour, 0, 1);
            screen = Capture = new Color[width * height];
            yield return null;
            Assert.Equal(colour[0], screen[10]);
        }
    }
}
