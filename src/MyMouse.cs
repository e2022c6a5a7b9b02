/*
 * Tracks the cursor and turns its buttons into a MyMouseState. Update reads the position on every
 * call but samples the buttons only once per 0.2 seconds of accumulated time. At each sample it
 * swaps the arrow texture and shifts curstate into prestate, so a held button is seen across two
 * samples. Draw and the getters expose the result.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace GameDemo
{
  
    public enum MyMouseState
    {
        LeftButtonPressed,
        LeftButtonReleased,
        Dragging,
        RightButtonPressed,
        RightButtonReleased
        
    }
    class MyMouse
    {
        
        private Texture2D texture;
        private MouseState mouseState;
        
        private Vector2 position;
        private Vector2 preposition;
        private ContentManager content;
        private ButtonState prestate;
        private ButtonState curstate;
        private MyMouseState state;
        private float time;
        public MyMouse(System.IServiceProvider serviceProvider)
        {
            content = new ContentManager(serviceProvider, "Content");
            position = Vector2.Zero;
            prestate = ButtonState.Released;
            curstate = ButtonState.Released;
            state = MyMouseState.LeftButtonReleased;
            texture = content.Load<Texture2D>("Arrow");

        }
        
        public void Update(GameTime gameTime)
        {


            mouseState = Mouse.GetState();
            // Keeps the last call's position, so any move between Update calls can count as
            // dragging.
            preposition = position;
            position.Y = mouseState.Y;
            position.X = mouseState.X;
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;


           

            // Subtracting 0.2 instead of zeroing keeps the leftover; with 0.15-second frames,
            // samples fall at 0.30 and 0.45 seconds.
            if (time > 0.2f)
            {
                time -= 0.2f;
                
                if (mouseState.LeftButton.Equals(ButtonState.Pressed))
                {
                    texture = content.Load<Texture2D>("Arrow_Down");
                    prestate = curstate;
                    curstate = ButtonState.Pressed;
                    state = MyMouseState.LeftButtonPressed;

                }

                if (mouseState.LeftButton.Equals(ButtonState.Released))
                {
                    texture = content.Load<Texture2D>("Arrow");
                    prestate = curstate;
                    curstate = ButtonState.Released;
                    state = MyMouseState.LeftButtonReleased;

                }


                // && binds tighter than ||, so this means pressed now and either pressed at the
                // previous sample or moved since the last Update; a button held still from the
                // start reads LeftButtonPressed at the first sample and Dragging at the next.
                if ((curstate==prestate)&&(curstate==ButtonState.Pressed)||
                    preposition!=position&&(curstate == ButtonState.Pressed))
                    state = MyMouseState.Dragging;

                // Checked last, so a right press overrides any left-button state in the same
                // sample.
                if (mouseState.RightButton.Equals(ButtonState.Pressed))
                {
                    state = MyMouseState.RightButtonPressed;

                }


            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Origin (5,6) puts that texel of the arrow on the cursor point.
            spriteBatch.Draw(texture, position, new Rectangle(0,0, texture.Width, texture.Height), Color.White, 0f,
                              new Vector2(5, 6), 1f, SpriteEffects.None, 0f);
        }

        public MyMouseState getState()
        {
            return state;
        }
        public Vector2 getPosition()
        {
            return position;
        }

    }
}
