using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameDemo
{
    /// <summary>
    /// Horizontal strip of square frames sharing one texture; timing and looping are fixed at
    /// construction.
    /// </summary>
    class Animation
    {
        private Texture2D texture;
        public Texture2D Texture
        {
            get { return texture; }
            // Settable so setTexture in the owners can swap the strip without rebuilding the
            // animation.
            set { texture = value; }
        }

        private float frameTime;
        /// <summary>
        /// Gets the amount of time in seconds that on each frame.
        /// </summary>
        public float FrameTime
        {
            get { return frameTime; }
        }

        private bool isLooping;
        /// <summary>
        /// Gets a value indicating whether this animation loops.
        /// </summary>
        public bool IsLooping
        {
            get { return isLooping; }
        }
        public int FrameCount
        {
            // Integer division drops a partial frame: 100 wide and 32 high gives 3 frames. A
            // texture narrower than its height gives 0 frames, and looping then divides by zero.
            get { return Texture.Width / FrameWidth; }
        }
        public int FrameWidth
        {
            
           // Assumes the animation is on only one row.
                get { return Texture.Height; }
        }
        public int FrameHeight
        {
            get { return Texture.Height; }
        }
      
        /// <summary>
        /// Constructors a new animation.
        /// </summary>
        public Animation(Texture2D texture, float frameTime, bool isLooping )
        {
            this.texture = texture;
            this.frameTime = frameTime;
            this.isLooping = isLooping;
        }
    }
}
