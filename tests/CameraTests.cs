/*
 * Checks that Camera2d.get_transformation keeps the view centre within the given bounds and
 * mirrors it into the transform's translation.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Contra_4_Player.Tests
{
    public class CameraTests
    {
        [Fact]
        public void get_transformation_KeepsTheViewInsideTheBoundsWithTheTopWinning()
        {
            var cam = new Camera2d();
            cam.get_transformation(null, 800, 480, new Vector2(0, 0), new Vector2(-200, -275), new Vector2(2400, 150));
            // The top bound of −275 is kept even though a 480-high view under a bottom of 150
            // would stop at −330.
            Assert.Equal(new Vector2(-200, -275), cam._center);
            cam.get_transformation(null, 800, 480, new Vector2(3000, -1000), new Vector2(-200, -2000), new Vector2(2400, 150));
            // x 3000 stops at 2400 − 800 = 1600, and the translation is that centre negated.
            Assert.Equal(new Vector2(1600, -1240), cam._center);
            Assert.Equal(-1600, cam._transform.Translation.X);
        }
    }
}
