using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameDemo
{
    /// <summary>
    /// Card holding a carbon amount in tons on top of the base card sprite.
    /// </summary>
    class CarbonCard : BaseCard
    {
        public int tons;
        public CarbonCard(int tons, Texture2D texture): base(texture) { this.tons = tons; }
    }
}
