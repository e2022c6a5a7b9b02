using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace GameDemo.Tests
{
    /// <summary>
    /// Each test runs Game1 in a window on the X display, one at a time. Arrow is white,
    /// Arrow_Down gold.
    /// </summary>
    public class GameTests
    {
        [Fact]
        public void StartDrawsBlueScreenCardAndCursor()
        {
            Assert.True(TestGame.Run(Start));
        }

        static IEnumerable<int> Start(TestGame game)
        {
            game.MovePointer(400, 300);
            yield return 10;
            Assert.Equal(Color.CornflowerBlue, game.Pixel(10, 10));
            // The card's 32x32 frame at (100,100).
            Assert.Equal(Color.White, game.Pixel(100, 100));
            Assert.Equal(Color.White, game.Pixel(131, 131));
            Assert.Equal(Color.CornflowerBlue, game.Pixel(132, 132));
            // The cursor, its hot spot (5,6) at the pointer.
            Assert.Equal(Color.CornflowerBlue, game.Pixel(394, 293));
            Assert.Equal(Color.White, game.Pixel(395, 294));
        }
    }
}
