/*
 * Card that adds a single integer money amount to the base class's animated sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameDemo
{
    class MoneyCard : BaseCard
    {
        public int money;
        public MoneyCard(int money, Texture2D texture) : base(texture)
        {
            this.money = money;
        }
    }
}
