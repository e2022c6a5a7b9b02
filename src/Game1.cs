using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameDemo
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        private MyMouse mouse;
        private ActionCard actionCard;
        Texture2D cardTexture;
        /// <summary>
        /// A struct, so it needs no construction before its properties are assigned in LoadContent.
        /// </summary>
        Attribute attribute;
        public Game1()
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";


        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Passes the game's services so the cursor can create its own ContentManager for its
            // textures.
            mouse= new MyMouse(Services);
            attribute.Energy = 0;
            attribute.Economy = 0;
            attribute.Ecology = 0;
            // The cursor texture is reused as the card's image; with a square frame of height h,
            // the card shows width / h frames.
            cardTexture = Content.Load<Texture2D>("Arrow");
            // Built here, not in the constructor, because loading textures needs the graphics
            // device, which is ready only by LoadContent.
            actionCard = new ActionCard(0,0,cardTexture);
            actionCard.position = new Vector2(100,100);
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
         

            // Allows the game to exit
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                this.Exit();

         // The card's Update must run before its first Draw, or its AnimationPlayer throws for
         // having no animation.
         mouse.Update(gameTime);
            actionCard.Update(gameTime);
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            // Mouse is drawn after the card, so with default sorting the cursor appears above the
            // card where they overlap.
            spriteBatch.Begin();
            actionCard.Draw(gameTime, spriteBatch);
            mouse.Draw(gameTime, spriteBatch);
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
    /// <summary>
    /// Economy, ecology and energy values; a struct, so assigning it copies all three.
    /// </summary>
    struct Attribute
    {
        private int economy;
        private int ecology;
        private int energy;
        public int Economy
        {
            get
            {
                return economy;
            }
            set
            {
                this.economy = value;
            }
        }
        public int Ecology
        {
            get
            {
                return ecology;
            }
            set
            {
                this.ecology= value;
            }
        }
        public int Energy
        {
            get
            {
                return energy;
            }
            set
            {
                this.energy = value;
            }
        }

    }
}
