using System;
using System.Collections;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameDemo
{
    /// <summary>
    /// Land area with an owner id, Attribute values and an animated sprite; area is never filled
    /// here.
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
            // Leaves area unassigned, since initArea does nothing.
            initArea();
        }
        private void initArea()
        {
        }
        public bool isInside(Vector2 point)
        {
            
            // Returns true for every point, so every district counts as containing any position.
            return true;
        }
        public void setTexture(Texture2D texture)
        {
            this.texture = texture;
            animation.Texture = texture;
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
       {
            // Update must have been called first, or the AnimationPlayer throws.
            sprite.Draw(gameTime, spriteBatch, position, SpriteEffects.None);
              }

        public void Update(GameTime gameTime)
        {

            sprite.PlayAnimation(animation);
        }
    }
}
