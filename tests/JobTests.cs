using System.Collections.Generic;
using System.Linq;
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
    }
}
