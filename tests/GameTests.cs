/*
 * Runs Game1 for real through TestGame, handing it an iterator script that is stepped after frames
 * are drawn, where each yield gives the number of frames to wait. The tests read back-buffer
 * pixels, drive the X pointer with xdotool and read the game's mouse state. They also step a
 * card's animation by hand, hit-test a district, and check that a virtual SDL gamepad's Back
 * button ends the run. Run reports true only when the script reached its end before the game
 * exited.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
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
            // Yielding 10 sets the wait so the next asserts run after ten more drawn frames,
            // reading the frame just drawn before it is presented.
            yield return 10;
            Assert.Equal(Color.CornflowerBlue, game.Pixel(10, 10));
            // The card's 32x32 frame at (100,100).
            Assert.Equal(Color.White, game.Pixel(100, 100));
            // The frame spans 100 to 131 inclusive, 32 pixels, so 132 is outside it.
            Assert.Equal(Color.White, game.Pixel(131, 131));
            Assert.Equal(Color.CornflowerBlue, game.Pixel(132, 132));
            // The cursor, its hot spot (5,6) at the pointer.
            Assert.Equal(Color.CornflowerBlue, game.Pixel(394, 293));
            // With the pointer at (400,300) and hot spot (5,6), the cursor's top-left is
            // (395,294), so (394,293) is just outside.
            Assert.Equal(Color.White, game.Pixel(395, 294));
        }

        [Fact]
        public void CursorFollowsPointerAndReportsButtons()
        {
            try
            {
                Assert.True(TestGame.Run(Cursor));
            }
            finally
            {
                // Releases button 1 even if an assert fails mid-drag, so later tests don't start
                // with it held.
                TestGame.Xdotool("mouseup 1");
            }
        }

        static IEnumerable<int> Cursor(TestGame game)
        {
            // Over the card, which the cursor must cover.
            game.MovePointer(120, 125);
            yield return 20;
            Assert.Equal(new Vector2(120, 125), game.Mouse.getPosition());
            Assert.Equal(MyMouseState.LeftButtonReleased, game.Mouse.getState());
            TestGame.Xdotool("mousedown 1");
            // Polls one frame at a time, at most 20, because xdotool and the game's input polling
            // are not in step.
            for (int i = 0; i < 20 && game.Mouse.getState() == MyMouseState.LeftButtonReleased; i++)
                yield return 1;
            Assert.Equal(MyMouseState.LeftButtonPressed, game.Mouse.getState());
            // Cursor top-left is (120-5,125-6) = (115,119), so (116,120) lies on the pressed, gold
            // arrow.
            Assert.Equal(Color.Gold, game.Pixel(116, 120));
            yield return 15;
            Assert.Equal(MyMouseState.Dragging, game.Mouse.getState());
            TestGame.Xdotool("mouseup 1");
            yield return 15;
            Assert.Equal(MyMouseState.LeftButtonReleased, game.Mouse.getState());
            Assert.Equal(Color.White, game.Pixel(146, 150));
            TestGame.Xdotool("mousedown 3");
            yield return 15;
            TestGame.Xdotool("mouseup 3");
            // No frame runs between mouseup and this assert, since scripts run inside Draw, so the
            // state still shows the press.
            Assert.Equal(MyMouseState.RightButtonPressed, game.Mouse.getState());
        }

        [Fact]
        public void CardsPlayTheirStripFrameByFrame()
        {
            Assert.True(TestGame.Run(Animate));
        }

        static IEnumerable<int> Animate(TestGame game)
        {
            MoneyCard card = new MoneyCard(10, game.Strip(Color.Red, Color.Lime, Color.Blue));
            card.position = new Vector2(400, 300);
            SpriteBatch batch = new SpriteBatch(game.GraphicsDevice);
            // Every call of drawn passes this same 0.101 s step, and the asserts expect one frame
            // of advance per call.
            GameTime step = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(0.101));
            Func<Color> drawn = () =>
            {
                card.Update(step);
                batch.Begin();
                card.Draw(step, batch);
                batch.End();
                // A point inside the 8x8 frame drawn at (400,300).
                return game.Pixel(404, 304);
            };
            // Draw advances before it draws, so the first frame shown is frame 1.
            Assert.Equal(Color.Lime, drawn());
            Assert.Equal(Color.Blue, drawn());
            // After the last of three frames the strip wraps to frame 0.
            Assert.Equal(Color.Red, drawn());
            card.setTexture(game.Strip(Color.Yellow, Color.Cyan, Color.Magenta));
            // After red, at index 0, the next draw shows index 1 of the new strip.
            Assert.Equal(Color.Cyan, drawn());
            // The whole script runs in the first Draw, so the game exits straight after.
            yield break;
        }

        [Fact]
        public void DistrictHoldsThePointsOfItsDrawnFrame()
        {
            Assert.True(TestGame.Run(Inside));
        }

        static IEnumerable<int> Inside(TestGame game)
        {
            // Two 8x8 frames; only the drawn one counts.
            District district = new District(1, 1, game.Strip(Color.Red, Color.Lime), default(Attribute));
            district.position = new Vector2(50, 60);
            // An 8x8 frame at (50,60) covers x 50 up to 58 and y 60 up to 68, so 57.5 and 67.5 are
            // inside and 58 and 68 are not.
            Assert.True(district.isInside(new Vector2(57.5f, 67.5f)));
            Assert.False(district.isInside(new Vector2(58, 61)));
            Assert.False(district.isInside(new Vector2(51, 68)));
            district.position = new Vector2(200, 200);
            Assert.False(district.isInside(new Vector2(57.5f, 67.5f)));
            Assert.True(district.isInside(new Vector2(200, 200)));
            district.setTexture(new Texture2D(game.GraphicsDevice, 32, 16));
            // Bounds follow the new texture: (215,215) is inside it, though past the old 8x8
            // frame.
            Assert.True(district.isInside(new Vector2(215, 215)));
            yield break;
        }

        const string Sdl = "libSDL2-2.0.so.0";
        [DllImport(Sdl)] static extern int SDL_Init(uint flags);
        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);
        [DllImport(Sdl)] static extern int SDL_JoystickDetachVirtual(int device);
        [DllImport(Sdl)] static extern Guid SDL_JoystickGetDeviceGUID(int device);
        [DllImport(Sdl)] static extern void SDL_JoystickGetGUIDString(Guid guid, byte[] text, int size);
        [DllImport(Sdl)] static extern int SDL_GameControllerAddMapping(string mapping);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int device);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        [Fact]
        public void BackOnTheGamepadEndsTheRun()
        {
            // No pad here: a virtual one in MonoGame's own SDL, its button 4 mapped to Back.
            Assert.Equal(0, SDL_Init(0x2000));
            // Five buttons, so index 4 exists.
            int pad = SDL_JoystickAttachVirtual(1, 0, 5, 0);
            // 32 hex characters plus a terminator.
            byte[] guid = new byte[33];
            SDL_JoystickGetGUIDString(SDL_JoystickGetDeviceGUID(pad), guid, guid.Length);
            Assert.True(SDL_GameControllerAddMapping(Encoding.ASCII.GetString(guid, 0, 32) + ",Test pad,back:b4,") >= 0);
            // The button is held before the game starts.
            SDL_JoystickSetVirtualButton(SDL_JoystickOpen(pad), 4, 1);
            try
            {
                // The game must exit before the 120-frame wait ends, so Run returns false.
                Assert.False(TestGame.Run(Wait), "Back on player one's pad did not end the run");
            }
            finally
            {
                // Detaches the pad so later tests don't see it.
                SDL_JoystickDetachVirtual(pad);
            }
        }

        static IEnumerable<int> Wait(TestGame game)
        {
            yield return 120;
        }
    }
}
