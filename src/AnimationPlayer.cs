using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameDemo
{
    /// <summary>
    /// A struct, so each owner holds its own frame index and timer; copying it would copy the
    /// playback state.
    /// </summary>
    struct AnimationPlayer
    {
        /// <summary>
        /// Gets the animation which is currently playing.
        /// </summary>
        public Animation Animation
        {
            get { return animation; }
        }
        Animation animation;

        /// <summary>
        /// Gets the index of the current frame in the animation.
        /// </summary>
        public int FrameIndex
        {
            get { return frameIndex; }
        }
        int frameIndex;

        /// <summary>
        /// The amount of time in seconds that the current frame has been shown for.
        /// </summary>
        private float time;

        /// <summary>
        /// Gets a texture origin at the top left corner of each frame.
        /// </summary>
        public Vector2 Origin
        {
            get { return Vector2.Zero; }
        }

        public void PlayAnimation(Animation animation)
        {
            // Reference comparison; passing the same instance again keeps the current frame and
            // timer.
            if (this.Animation == animation)
                return;

            this.animation = animation;
            this.frameIndex = 0;
            this.time = 0.0f;
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            // Draw before any PlayAnimation call throws, so the owner's Update must run first.
            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");


            
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Advances at most one frame per Draw, so a long pause is not caught up all at once.
            if (time > Animation.FrameTime)
            {
                time -= Animation.FrameTime;

                
                if (Animation.IsLooping)
                {
                    // Looping wraps; with 4 frames, index 3 becomes 0.
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                }
                else
                {
                    // Non-looping stops on the last frame.
                    frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
                }
            }

           
            // Frame width is taken as the texture height, so frame 2 of a 32-pixel-high strip
            // starts at x = 64.
            Rectangle source = new Rectangle(FrameIndex*Animation.Texture.Height, 0, Animation.Texture.Height, Animation.Texture.Height);

            
            spriteBatch.Draw(Animation.Texture, position, source, Color.White,
                0.0f, Origin, 1.0f, spriteEffects, 0.0f);
        }
    }
}
