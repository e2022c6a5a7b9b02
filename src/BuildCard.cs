/*
 * Card that pairs the base class's animated sprite with an Attribute value holding economy,
 * ecology and energy amounts.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameDemo
{
    class BuildCard : BaseCard
    {
        public Attribute attribute;

        public BuildCard(Attribute attribute, Texture2D texture) : base(texture)
        {
            this.attribute = attribute;
        }

    }
}
