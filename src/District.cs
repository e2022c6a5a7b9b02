/*
 * Map district that ties an owner id and Attribute values to an animated sprite that can be
 * hit-tested. The constructor and setTexture rebuild area from the animation's frame size, and
 * isInside subtracts position from a screen point before testing it. For example, position
 * (100,50) and point (130,70) test (30,20) against the frame rectangle. Update must run before
 * Draw, since the sprite throws until an animation is set.
 */
using System;
using System.Collections;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameDemo
{
    /// <summary>
    /// Land area with an owner id, Attribute values and an animated sprite; area holds the drawn
    /// frame, relative to position.
    /// </summary>
    class District
    {
        private ArrayList area;
        private Texture2D texture;
        public Attribute attribute;
        private int landID;
        public int ownerID;
        private Animation animation;
        public Vector2 position;
        private AnimationPlayer sprite;
        public District(int landID, int ownerID, Texture2D texture, Attribute attribute)
        {
            this.landID = landID;
            this.ownerID = ownerID;
            this.texture = texture;
            this.attribute = attribute;
             animation = new Animation(texture, 0.1f, true);
            initArea();
        }
        private void initArea()
        {
            area = new ArrayList();
            // FrameWidth and FrameHeight both return the texture height, so a 256x64 strip gives
            // one 64x64 rectangle.
            area.Add(new Rectangle(0, 0, animation.FrameWidth, animation.FrameHeight));
        }
        public bool isInside(Vector2 point)
        {
            // Returns true on the first rectangle that holds the shifted point, and false for an
            // empty list.
            foreach (Rectangle rectangle in area)
                if (rectangle.Contains(point - position))
                    return true;
            return false;
        }
        public void setTexture(Texture2D texture)
        {
            this.texture = texture;
            animation.Texture = texture;
            // Rebuilt because the frame size follows the new texture's height.
            initArea();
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
