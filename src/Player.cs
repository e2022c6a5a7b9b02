/*
 * Player with an id, card and building counters, and an animated sprite. The constructor wraps the
 * texture in a looping Animation, and Update hands it to the AnimationPlayer. PlayAnimation
 * returns early once that same animation is playing. Draw shows the current frame at position, and
 * Update has to come first.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace GameDemo
{
    class Player
    {
        public int id;
        public int manufacturingNum;
        public int powerStationNum;
        public int forestNum;
        public int moneyCardNum;
        public int carbonCardNum;
        public int buyLandCardNum;
        public int supportCardNum;
        public int resourceTransferCardNum;
        public Vector2 position;
        private Texture2D texture;

        private Animation animation;
        /// <summary>
        /// Mutable struct held directly in the field, so Draw and PlayAnimation advance this copy;
        /// copying it to a local first would lose frame progress.
        /// </summary>
        private AnimationPlayer sprite;
        public Player (Texture2D texture, int id)
        {
            manufacturingNum=0;
            powerStationNum=0;
          forestNum=0;
          moneyCardNum=0;
          carbonCardNum=0;
          buyLandCardNum=0;
          supportCardNum=0;
          resourceTransferCardNum=0;
            this.id = id;
            this.texture = texture;
            animation = new Animation(texture, 0.1f, true);
        }
        public void setTexture(Texture2D texture)
        {
            this.texture = texture;
            // Changing the shared Animation's texture swaps frames without resetting the frame
            // index or timer.
            animation.Texture = texture;
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            sprite.Draw(gameTime, spriteBatch, position, SpriteEffects.None);
        }

        public void Update(GameTime gameTime)
        {
            
            sprite.PlayAnimation(animation);
        }
    }
}
