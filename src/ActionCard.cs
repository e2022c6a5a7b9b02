/*
 * Card that adds two integer amounts, money and ecology, to the textured, looping animated sprite
 * its base class provides.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameDemo
{
    class ActionCard : BaseCard
    {
        public int moneyCard;
        public int ecology;
    public ActionCard(int moneyCard, int ecology, Texture2D texture):base(texture)
        {
            this.moneyCard = moneyCard;
            this.ecology = ecology;
        }

    }
}
