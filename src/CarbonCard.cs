using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameDemo
{
    /// <summary>
    /// Card holding a value in tun on top of the base card sprite.
    /// </summary>
    class CarbonCard : BaseCard
    {
        public int tun;
        public CarbonCard(int tun, Texture2D texture): base(texture) { this.tun = tun; }
    }
}
