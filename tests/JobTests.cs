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
        public void Jump_TappedAHopsShortHeldAJumpsFull()
        {
            Run((g, pad) => Jumps(g, pad[0]));
        }

        IEnumerable<object> Jumps(Game1 g, Pad pad)
        {
            foreach (var f in Begin(g, new[] { pad })) yield return f;
            var p = g.Get<Playerz[]>("splayers")[0];
            var rise = new float[2];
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
            var screen = Capture = new Color[width * height];
            yield return null;
            Assert.Equal(colour[0], screen[(height - 1) * width + 10]);
            // Level 2 is taller than the view: at its top the background starts at the top row.
            g.Set("level", 2);
            g.Level_Setup();
            g.Get<Playerz[]>("splayers")[0].pos = new Vector2(0, -433);
            g.Set("between", new Vector2(0, -400));
            g.Get<Texture2D[]>("backgrounds")[1].GetData(0, new Rectangle(0, 0, 1, 1), colour, 0, 1);
            screen = Capture = new Color[width * height];
            yield return null;
            Assert.Equal(colour[0], screen[10]);
        }
    }
}
