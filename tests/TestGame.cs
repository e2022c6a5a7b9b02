using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameDemo.Tests
{
    /// <summary>
    /// Game1 run for real, with a script stepped after each frame is drawn and before it is
    /// presented; each step yields the number of frames to wait.
    /// </summary>
    class TestGame : Game1
    {
        private readonly IEnumerator<int> script;
        private int wait;
        private bool finished;

        private TestGame(Func<TestGame, IEnumerable<int>> script)
        {
            this.script = script(this).GetEnumerator();
        }

        /// <summary>
        /// Says whether the script ran to its end before the game ended. The game is not disposed:
        /// MonoGame 3.8.3 would delete its GL context in the next game's loop, on a closed display.
        /// </summary>
        public static bool Run(Func<TestGame, IEnumerable<int>> script)
        {
            TestGame game = new TestGame(script);
            game.Run();
            return game.finished;
        }

        protected override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            if (wait-- > 0)
                return;
            if (script.MoveNext())
                wait = script.Current - 1;
            else
            {
                finished = true;
                Exit();
            }
        }

        public MyMouse Mouse
        {
            get { return (MyMouse)typeof(Game1).GetField("mouse", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
        }

        /// <summary>
        /// The pixel at (x, y) of the back buffer.
        /// </summary>
        public Color Pixel(int x, int y)
        {
            Color[] pixel = new Color[1];
            GraphicsDevice.GetBackBufferData(new Rectangle(x, y, 1, 1), pixel, 0, 1);
            return pixel[0];
        }

        /// <summary>
        /// A one-row strip of 8x8 frames, one plain colour each.
        /// </summary>
        public Texture2D Strip(params Color[] frames)
        {
            Texture2D strip = new Texture2D(GraphicsDevice, 8 * frames.Length, 8);
            Color[] data = new Color[strip.Width * strip.Height];
            for (int i = 0; i < data.Length; i++)
                data[i] = frames[i % strip.Width / 8];
            strip.SetData(data);
            return strip;
        }

        /// <summary>
        /// Drives the X display's pointer and buttons.
        /// </summary>
        public static void Xdotool(string arguments)
        {
            Process.Start("xdotool", arguments).WaitForExit();
        }

        public void MovePointer(int x, int y)
        {
            Xdotool("mousemove " + (Window.ClientBounds.X + x) + " " + (Window.ClientBounds.Y + y));
        }
    }
}
