/*
 * Animated card sprite: the constructor wraps the texture in a looping Animation with 0.1-second
 * frames, Update hands that animation to the AnimationPlayer, and Draw shows the current frame at
 * position. Update must run before the first Draw, because the player throws while no animation is
 * set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameDemo
{
    class BaseCard
    {
        private Animation animation;
        private AnimationPlayer sprite;
        public int height;
        public int width;
        public Vector2 position;
        private Texture2D texture;
        public BaseCard(Texture2D texture)
        {
            position = Vector2.Zero;
            this.texture = texture;
            height = texture.Height;
            width = texture.Width;
            animation = new Animation(texture, 0.1f, true);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            sprite.Draw(gameTime, spriteBatch, position, SpriteEffects.None);
        }

        public void Update(GameTime gameTime)
        {
            sprite.PlayAnimation(animation);
        }
        public void setTexture(Texture2D texture)
        {
            this.texture = texture;
            // Swaps the texture inside the shared Animation, so the frames change without
            // restarting playback.
            animation.Texture = texture;
        }
    }
}
