/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameDemo
{ 
    class MainGame
    {
        public MainGame()
        {

        }
    }
}
