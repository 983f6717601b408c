/*
 * Runs a one-to-four-player side-scrolling shooter. Update picks one mode per frame from level,
 * next_level, game_over and paused: the join screen, the point-assignment screen, the game-over
 * prompt, pause, or play. Draw renders the matching screen from the same fields. A play frame
 * moves players from gamepad input, eases the shared camera centre between toward the living
 * players' midpoint, runs enemy moves and attacks, moves bullets and resolves hits, settles ground
 * contact, then runs the per-level script in Level_Custom. Level_Setup rebuilds lists, the bounds
 * Min and Max, and music for the current level, after cameraSetup has counted the joined players;
 * respawning after a death happens in Draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace Contra_4_Player
{
    /// <summary>
    /// Holds all game state in fields shared by Update, Draw, Level_Custom and Level_Setup rather
    /// than passing it as arguments. The order in which these methods read and write the fields
    /// within a frame is therefore what keeps the game consistent: for example, Update clears land
    /// flags before the ground pass sets them, and Draw spends lives that Update's game-over check
    /// reads on the next frame.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Created in the constructor. LoadContent later reads the preferred back-buffer width and
        /// the device viewport from it to size the screen.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        /// <summary>
        /// Replaced by a fresh instance at the end of LoadContent. Each play-scene Draw moves its
        /// _pos to the centre of view and asks it for the sprite batch transform, passing between,
        /// Min and Max, so the camera depends on both the camera centre and the current level
        /// bounds.
        /// </summary>
        Camera2d cam = new Camera2d();

        /// <summary>
        /// Counts deaths of boss-type enemies in the current level; the removal step in Update
        /// increments it. Level_Custom compares it with a per-level total to set next_level: 2 on
        /// level 1, 1 on level 2, 5 on level 4 and 2 on level 5. Level_Setup zeroes it, so a
        /// continue or a new level starts the count again.
        /// </summary>
        int bossdead;
        /// <summary>
        /// Position of the bigreaper at the moment it was removed. It is written only while
        /// miniboss is false, and level 8's script then spawns the reaper at this point plus (85,
        /// 179).
        /// </summary>
        Vector2 new_pos;

        /// <summary>
        /// Screen size in pixels, set once in LoadContent. Camera margins, screen clamps, death
        /// lines, spawn ranges and every HUD position are fractions or offsets of these two values,
        /// so a different resolution moves all of them together.
        /// </summary>
        float width;
        float height;
        float temp_maxY;

        /// <summary>
        /// Level bounds in world pixels with Y growing downward, so Min.Y is the top and Max.Y the
        /// bottom. Players are clamped to them, reaching Max.Y kills a player, bullets are moved
        /// against them and the camera transform receives them. Level_Setup sets them per level and
        /// Level_Custom moves them to lock or scroll the arena. Many scripted events test a bound
        /// that the same event sets, so a bound doubles as a record of which event has already
        /// fired.
        /// </summary>
        Vector2 Min;
        Vector2 Max;
        /// <summary>
        /// Camera centre in world space. Each play frame it moves toward new_between by at most
        /// max_speed horizontally and 2 pixels vertically. Player screen clamps, fall-death lines,
        /// pickup and enemy spawn points and all HUD text are positioned from it.
        /// </summary>
        Vector2 between;
        Vector2 new_between;
        /// <summary>
        /// Top-left and bottom-right corners of the box around all living players, rebuilt every
        /// play frame. Each corner is the minimum or maximum per axis, not the position of a single
        /// player. The zero vector marks a corner that has not been recorded yet this frame.
        /// </summary>
        Vector2 leftc;
        Vector2 rightc;
        /// <summary>
        /// Top-left of the falling weapon pickup, meaningful only while gun_trigger is set. Its hit
        /// box for player shots is 94 by 27 pixels from this point.
        /// </summary>
        Vector2 gun;

        Texture2D controls;
        Texture2D guns;
        Texture2D bg_sprite;
        
        /// <summary>
        /// fullport covers width by height from the origin and is applied at the start of every
        /// Draw. view is filled in by cameraSetup with the same size at the device viewport's
        /// origin and is applied only for the play scene. viewport is the device viewport captured
        /// in LoadContent, kept for its origin and title-safe area.
        /// </summary>
        Viewport fullport;
        Viewport viewport;
        Viewport view = new Viewport();
        /// <summary>
        /// Filled in by cameraSetup with a perspective projection; the sprite drawing in this class
        /// takes its transform from cam instead.
        /// </summary>
        Matrix projectionMatrix = new Matrix();

        /// <summary>
        /// Set while a weapon pickup is falling. It is cleared when the pickup passes Max.Y, when a
        /// player shot hits it, or when Level_Setup runs. While it is set, the random spawn in
        /// Update does not drop a second pickup.
        /// </summary>
        bool gun_trigger = false;
        /// <summary>
        /// Keeps level 6's final boss and its two hands from being spawned more than once;
        /// Level_Setup clears it.
        /// </summary>
        bool boss_trigger = false;
        /// <summary>
        /// Edge latch for the Start button. A press only sets this flag, and the action tied to
        /// Start runs on the first frame when every slot's Start reads released while it is set.
        /// One physical press therefore triggers one action, instead of one action for every frame
        /// the button is held. The same flag is shared by the join, point, game-over, play and
        /// pause screens.
        /// </summary>
        bool pause_pressed = false;
        /// <summary>
        /// While set, the play step is skipped and Update only watches Start to resume and Back to
        /// quit to the join screen. Draw shows the frozen scene with a PAUSED caption.
        /// </summary>
        bool paused = false;
        bool game_over = false;
        /// <summary>
        /// Record which pads have already joined, so a pad holding A claims only one player slot.
        /// Nothing in this class clears them when the game returns to the join screen.
        /// </summary>
        bool firstPlayer = false;
        bool secondPlayer = false;
        bool thirdPlayer = false;
        bool fourthPlayer = false;
        /// <summary>
        /// Per-level script flags, both cleared by Level_Setup. miniboss marks that the level's
        /// mid-stage fight or another scripted phase has started, and minidead that it is over or
        /// has moved on. Level_Custom keys most of its later events off the pair, and the credits
        /// in Draw need both set together with back_num 4.
        /// </summary>
        bool miniboss = false;
        bool minidead = false;
        /// <summary>
        /// Set when a level's win condition is met, either by the removal step for boss3 and boss6
        /// or by Level_Custom. Update then runs the point-assignment screen and Draw shows the
        /// level-clear text. A released Start advances level and calls Level_Setup, which clears
        /// it.
        /// </summary>
        bool next_level = false;
        /// <summary>
        /// Index of the next free slot in splayers. Slots fill in join order, so joined players
        /// always occupy slots 0 to nextPlayer - 1, whichever pads they use. Because each pad can
        /// join once, it stops at 4.
        /// </summary>
        int nextPlayer = 0;
        /// <summary>
        /// Offset added to level - 1 when picking the background. Level 8 raises it from 0 up to 4
        /// as the reaper loses life, selecting backgrounds 7 to 11. Level_Setup, continuing and the
        /// join screen reset it to 0.
        /// </summary>
        int back_num = 0;

        /// <summary>
        /// Single-texture sprite sheets. Each player, bullet, ground or enemy picks its frame from
        /// its one sheet through its own sprite_rectangle, so these arrays only ever use index 0.
        /// </summary>
        Texture2D[] player_sprite = new Texture2D[1];
        Texture2D[] bullet_sprite = new Texture2D[1];
        Texture2D[] ground_sprite = new Texture2D[1];
        Texture2D[] enemy_sprite = new Texture2D[1];
        /// <summary>
        /// Entries 0 to 7 belong to levels 1 to 8, and entries 8 to 11 are the extra level-8 scenes
        /// reached through back_num.
        /// </summary>
        Texture2D[] backgrounds = new Texture2D[12];
        /// <summary>
        /// Update and Level_Custom play sounds by number, so the load order in LoadContent decides
        /// which sound each index plays.
        /// </summary>
        SoundEffect[] sounds = new SoundEffect[24];
        Song[] songs = new Song[4];

        /// <summary>
        /// Four fixed player slots, created even when nobody has joined; a slot takes part in the
        /// game only while alive is true. Several loops run over all four slots, while the
        /// game-over check, boss spawn checks and spawn caps use only the first total_players.
        /// </summary>
        Playerz[] splayers = new Playerz[4];
        /// <summary>
        /// Player and enemy shots share this list. evil marks enemy shots, an empty type after
        /// MoveMe marks an expired bullet, and owner holds the firing player's which number, used
        /// to award pickups.
        /// </summary>
        List<Bullets> bullet = new List<Bullets>();
        List<Ground> grounds = new List<Ground>();
        List<Enemy> enemies = new List<Enemy>();
        List<Scroll> scrolls = new List<Scroll>();

        /// <summary>
        /// Number of joined slots, counted by cameraSetup. Every enemy is created with it, several
        /// spawn caps scale with it, and the game-over check looks only at slots below it.
        /// </summary>
        int total_players = 0;
        /// <summary>
        /// 0 is the join screen; 1 to 8 are playable levels, each with a background index, a
        /// Level_Setup case and a Level_Custom case.
        /// </summary>
        int level = 0;
        /// <summary>
        /// continues is the number of restarts left after a game over. lives is one pool shared by
        /// all players: 7, plus 3 for each of slots 1 to 3 that joined. For example, three players
        /// start with 7 + 3 + 3 = 13. A life is spent only when Draw respawns a dead player.
        /// </summary>
        int continues = 3;
        int lives = 7;
        
        public Game1() 
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // Adds the gamer services component to Components, so the framework updates it
            // together with the game.
            Components.Add(new GamerServicesComponent(this));
        }

        protected override void Initialize()
        {
            // Starts the player bounding-box corners at the zero vector, the value the play step
            // reads as not yet recorded.
            leftc = new Vector2(0, 0);
            rightc = new Vector2(0, 0);
            base.Initialize();
        }

        protected override void LoadContent()
        {
            // The only font; every caption, menu and HUD line on every screen uses it.
            font = Content.Load<SpriteFont>("MyFont");
            // Captures the device viewport. Its title-safe bottom becomes height below, and its
            // origin becomes the play view's origin in cameraSetup.
            viewport = graphics.GraphicsDevice.Viewport;

            // These starting bounds match level 1's; Level_Setup assigns each level its own bounds
            // before play begins.
            Min.X = -200;
            Min.Y = -275;
            Max.Y = 150;
            Max.X = 2400;

            // Each slot gets a default pad, a tint that tells players apart, and a starting X
            // offset of 0, 50, 150 or 200 added to the position Playerz starts with. Joining on
            // the title screen then reassigns myIndex to whichever pad pressed A for that slot,
            // and Level_Setup later overwrites these positions.
            splayers[0] = new Playerz();
            splayers[0].myIndex = PlayerIndex.One;
            splayers[0].myColor = Color.White;
            splayers[1] = new Playerz();
            splayers[1].myIndex = PlayerIndex.Two;
            splayers[1].myColor = Color.Coral;
            splayers[1].pos.X += 50f;
            splayers[2] = new Playerz();
            splayers[2].myIndex = PlayerIndex.Three;
            splayers[2].myColor = Color.Yellow;
            splayers[2].pos.X += 150f;
            splayers[3] = new Playerz();
            splayers[3].myIndex = PlayerIndex.Four;
            splayers[3].myColor = Color.Teal;
            splayers[3].pos.X += 200f;

            // No slot is in play until a pad presses A on the join screen; the title screen shows
            // "Press A" for each slot while this stays false.
            splayers[0].alive = false;
            splayers[3].alive = false;
            splayers[2].alive = false;
            splayers[1].alive = false;

            // The camera centre starts on slot 0's position, so the first play frame does not pan
            // in from the origin.
            between = splayers[0].pos;

            spriteBatch = new SpriteBatch(GraphicsDevice);
            controls = Content.Load<Texture2D>("controls");
            guns = Content.Load<Texture2D>("guns");

            backgrounds[0] = Content.Load<Texture2D>("background1");
            backgrounds[1] = Content.Load<Texture2D>("background2");
            backgrounds[2] = Content.Load<Texture2D>("background3");
            backgrounds[3] = Content.Load<Texture2D>("background4");
            backgrounds[4] = Content.Load<Texture2D>("background5");
            // Level 6 shares the level-2 background texture instead of loading its own file.
            backgrounds[5] = backgrounds[1];
            backgrounds[6] = Content.Load<Texture2D>("background7");
            backgrounds[7] = Content.Load<Texture2D>("background8");
            backgrounds[8] = Content.Load<Texture2D>("RoomA");
            backgrounds[9] = Content.Load<Texture2D>("RoomB");
            backgrounds[10] = Content.Load<Texture2D>("RoomC");
            backgrounds[11] = Content.Load<Texture2D>("RoomD");

            player_sprite[0] = Content.Load<Texture2D>("Contra");
            bullet_sprite[0] = Content.Load<Texture2D>("bulets");
            ground_sprite[0] = Content.Load<Texture2D>("ground");
            bg_sprite = Content.Load<Texture2D>("black");
            enemy_sprite[0] = Content.Load<Texture2D>("enemies");

            // Index order matters: elsewhere 0 is the player death, 3 the normal shot, 4 a wound,
            // 2 a kill, 14 and 16 an accepted or refused point spend, and 23 the game-over sound.
            sounds[0] = Content.Load<SoundEffect>("pdead");
            sounds[1] = Content.Load<SoundEffect>("bossdead");
            sounds[2] = Content.Load<SoundEffect>("explode");
            sounds[3] = Content.Load<SoundEffect>("shot");
            sounds[4] = Content.Load<SoundEffect>("damage");
            sounds[5] = Content.Load<SoundEffect>("pop");
            sounds[6] = Content.Load<SoundEffect>("seadie");
            sounds[7] = Content.Load<SoundEffect>("boss2_intro");
            sounds[8] = Content.Load<SoundEffect>("boss2_dead");
            sounds[9] = Content.Load<SoundEffect>("tiny_dead");
            sounds[10] = Content.Load<SoundEffect>("tiny_intro");
            sounds[11] = Content.Load<SoundEffect>("evil_laugh");
            sounds[12] = Content.Load<SoundEffect>("boss3_intro");
            sounds[13] = Content.Load<SoundEffect>("boss3_dead");
            sounds[14] = Content.Load<SoundEffect>("levelup");
            sounds[15] = Content.Load<SoundEffect>("assign_points");
            sounds[16] = Content.Load<SoundEffect>("wrong");
            sounds[17] = Content.Load<SoundEffect>("snake");
            sounds[18] = Content.Load<SoundEffect>("fruitsmash");
            sounds[19] = Content.Load<SoundEffect>("lazer");
            sounds[20] = Content.Load<SoundEffect>("red_bullet");
            sounds[21] = Content.Load<SoundEffect>("rocket");
            sounds[22] = Content.Load<SoundEffect>("reaper_laugh");
            sounds[23] = Content.Load<SoundEffect>("game_over_laugh");

            // Level_Setup chooses the track: index 0 on levels 1, 2, 3, 5, 6 and 7, index 1 on
            // level 4, and index 3 on level 8.
            songs[0] = Content.Load<Song>("level1");
            songs[1] = Content.Load<Song>("fruit");
            songs[2] = Content.Load<Song>("nightmare");
            songs[3] = Content.Load<Song>("finale");

            // Width comes from the requested back-buffer width and height from the bottom of the
            // title-safe area, so the height used for layout can be less than the full buffer.
            width = this.graphics.PreferredBackBufferWidth;
            height = viewport.TitleSafeArea.Bottom;

            // Full-screen viewport applied at the start of every Draw, before the play scene
            // switches to view.
            fullport.Height = (int)(height);
            fullport.Width = (int)(width);

            cam = new Camera2d();
        }

        /// <summary>
        /// Numbers the joined players and sizes the play view. It must run before Level_Setup,
        /// because Level_Setup passes total_players to every enemy it creates. For example, with
        /// slots 0 and 1 alive, their which values become 0 and 1 and total_players becomes 2.
        /// </summary>
        private void cameraSetup()
        {
            // Counted from zero each time, so a restart or new level never adds to an earlier
            // total.
            total_players = 0;
            //set up camera viewport per individual here
            foreach (Playerz p in splayers)
            {
                if (p.alive)
                {
                    // which is the player's sequence number among joined slots. Bullets carry it
                    // as owner, and because joined slots fill from 0 upward, it also indexes the
                    // shooter's slot when a pickup is awarded.
                    p.which = total_players;
                    total_players++;
                }
            }
            
            // One full-screen view at the device viewport's origin, shared by all players.
            view.Width = (int)(width);
            view.Height = (int)(height);
            view.X = viewport.X;
            view.Y = viewport.Y;

            // Quarter-pi (45 degree) field of view, 4:3 aspect ratio, and depth from 1 to 10000.
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(
                MathHelper.PiOver4,
                4.0f / 3.0f,
                1.0f,
                10000.0f);
        }

        protected override void UnloadContent()
        {

        }

        /// <summary>
        /// Each frame runs exactly one mode: the join screen when level is 0, the point screen
        /// while next_level is set, the game-over prompt, the pause screen, or the play step. Start
        /// actions fire on release through pause_pressed. Every test reads the gamepad state again
        /// rather than caching one state for the frame, so values can differ between tests in the
        /// same frame.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Join screen. It stops music and restores a fresh game's continues, lives and
            // background offset on every frame it is shown. Nothing here clears alive or the join
            // flags, so players who joined before remain joined when the game returns here.
            if (level == 0)
            {
                if (MediaPlayer.State == MediaState.Playing)
                {
                    MediaPlayer.Stop();
                }
                game_over = false;
                continues = 3;
                lives = 7;
                back_num = 0;

                //join game here

                if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed && !firstPlayer)
                {
                    // The pad claims the next free slot, not necessarily slot 0. That slot then
                    // reads its input from this pad and takes its own slot number as its camera
                    // number.
                    splayers[nextPlayer].alive = true;
                    splayers[nextPlayer].camera = nextPlayer;
                    splayers[nextPlayer].myIndex = PlayerIndex.One;
                    firstPlayer = true;
                    nextPlayer++;
                }
                if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed && !secondPlayer)
                {
                    splayers[nextPlayer].alive = true;
                    splayers[nextPlayer].camera = nextPlayer;
                    splayers[nextPlayer].myIndex = PlayerIndex.Two;
                    secondPlayer = true;
                    nextPlayer++;
                }
                if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed && !thirdPlayer)
                {
                    splayers[nextPlayer].alive = true;
                    splayers[nextPlayer].camera = nextPlayer;
                    splayers[nextPlayer].myIndex = PlayerIndex.Three;
                    thirdPlayer = true;
                    nextPlayer++;
                }
                if (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed && !fourthPlayer)
                {
                    splayers[nextPlayer].alive = true;
                    splayers[nextPlayer].camera = nextPlayer;
                    splayers[nextPlayer].myIndex = PlayerIndex.Four;
                    fourthPlayer = true;
                    nextPlayer++;
                }

                // B on the pad of any of the four slots exits the program.
                if (GamePad.GetState(splayers[0].myIndex).Buttons.B == ButtonState.Pressed
                    || GamePad.GetState(splayers[1].myIndex).Buttons.B == ButtonState.Pressed
                    || GamePad.GetState(splayers[2].myIndex).Buttons.B == ButtonState.Pressed
                    || GamePad.GetState(splayers[3].myIndex).Buttons.B == ButtonState.Pressed)
                {
                    this.Exit();
                }

                // Start only arms the latch once slot 0 is alive, so the game cannot begin with
                // nobody joined.
                if (splayers[0].alive
                    && (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Pressed
                        )
                    && !pause_pressed)
                {
                    pause_pressed = true;
                }

                // On release the game begins at level 1. Slot 0's and each joined slot's points
                // and bonuses are cleared. Each joined slot beyond the first adds 3 lives to the
                // base 7 set by the join screen.
                if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Released
                        && GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Released
                        && GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Released
                        && GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Released
                        && pause_pressed)
                {
                    pause_pressed = false;
                    level = 1;

                    splayers[0].levels = 0;
                    splayers[0].bonus_damage = 0;
                    splayers[0].bonus_jump = 0;
                    splayers[0].bonus_speed = 0;
                    if (splayers[1].alive)
                    {
                        lives += 3;
                        splayers[1].levels = 0;
                        splayers[1].bonus_damage = 0;
                        splayers[1].bonus_jump = 0;
                        splayers[1].bonus_speed = 0;
                    }
                    if (splayers[2].alive)
                    {
                        lives += 3;
                        splayers[2].levels = 0;
                        splayers[2].bonus_damage = 0;
                        splayers[2].bonus_jump = 0;
                        splayers[2].bonus_speed = 0;
                    }
                    if (splayers[3].alive)
                    {
                        lives += 3;
                        splayers[3].levels = 0;
                        splayers[3].bonus_damage = 0;
                        splayers[3].bonus_jump = 0;
                        splayers[3].bonus_speed = 0;
                    }

                    // Order matters: cameraSetup sets total_players, and Level_Setup passes it to
                    // every enemy it builds.
                    cameraSetup();
                    Level_Setup();
                }
            }
            else
            {
                // Point-assignment screen between levels. Music is stopped, each player spends
                // points with Y and moves the stat highlight with the left stick, and a released
                // Start goes on to the next level.
                if (next_level)
                {
                    if (MediaPlayer.State == MediaState.Playing)
                    {
                        MediaPlayer.Stop();
                    }
                    if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Pressed
                        && !pause_pressed)
                    {
                        pause_pressed = true;
                    }

                    // Releasing Start moves on. level++ comes before Level_Setup so the next
                    // level's case is built, and cameraSetup recounts the players first.
                    if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Released
                        && GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Released
                        && GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Released
                        && GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Released
                        && pause_pressed)
                    {
                        pause_pressed = false;
                        level++;
                        next_level = false;
                        cameraSetup();
                        Level_Setup();
                    }

                    //assign points here
                    foreach (Playerz p in splayers)
                    {
                        

                        // Y spends one point on the highlighted stat. Y_Pressed stays set until Y
                        // is released, so holding Y spends only once, and the levels > 0 test
                        // keeps the pool from going negative. This runs for all four slots, joined
                        // or not.
                        if (GamePad.GetState(p.myIndex).Buttons.Y == ButtonState.Pressed && !p.Y_Pressed && p.levels > 0)
                        {
                            p.Y_Pressed = true;
                            //sort menu here
                            switch (p.level_menu)
                            {
                                // Each stat is capped at 8. For example, with levels 2,
                                // bonus_speed 7 and the menu on speed, the first Y raises speed to
                                // 8 and leaves 1 point; the second Y plays the refusal sound and
                                // the point is kept.
                                case 1:
                                    if (p.bonus_damage < 8)
                                    {
                                        sounds[14].Play();
                                        p.bonus_damage++;
                                        p.levels--;
                                    }
                                    else
                                    {
                                        sounds[16].Play();
                                    }
                                    break;
                                case 2:
                                    if (p.bonus_speed < 8)
                                    {
                                        sounds[14].Play();
                                        p.bonus_speed++;
                                        p.levels--;
                                    }
                                    else
                                    {
                                        sounds[16].Play();
                                    }
                                    break;
                                case 3:
                                    if (p.bonus_jump < 8)
                                    {
                                        sounds[14].Play();
                                        p.bonus_jump++;
                                        p.levels--;
                                    }
                                    else
                                    {
                                        sounds[16].Play();
                                    }
                                    break;
                            }
                        }
                        // Clearing the latch on release lets the next press spend again.
                        if (GamePad.GetState(p.myIndex).Buttons.Y == ButtonState.Released)
                        {
                            p.Y_Pressed = false;
                        }

                        // Pushing the stick up past 0.5 moves the highlight up one row (level_menu
                        // minus one) and latches until the stick drops below 0.5. The guards keep
                        // level_menu between 1 and 3, which are damage, speed and jump.
                        if (GamePad.GetState(p.myIndex).ThumbSticks.Left.Y >= 0.5f && p.level_menu > 1 && !p.up_press)
                        {
                            p.level_menu--;
                            p.up_press = true;
                        }
                        if (GamePad.GetState(p.myIndex).ThumbSticks.Left.Y < 0.5f)
                        {
                            p.up_press = false;
                        }
                        // Pushing down past -0.5 moves the highlight down one row, latched the
                        // same way until the stick comes back above -0.5.
                        if (GamePad.GetState(p.myIndex).ThumbSticks.Left.Y <= -0.5f && p.level_menu < 3 && !p.down_press)
                        {
                            p.down_press = true;
                            p.level_menu++;
                        }
                        if (GamePad.GetState(p.myIndex).ThumbSticks.Left.Y > -0.5f)
                        {
                            p.down_press = false;
                        }

                    }
                }
                else
                {
                    // Game-over prompt. A released Start continues while continues remain, and
                    // otherwise returns to the join screen; Back returns to the join screen at
                    // once.
                    if (game_over)
                    {
                        if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Pressed
                        || GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Pressed
                        && !pause_pressed)
                        {
                            pause_pressed = true;
                        }

                        if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Released
                            && GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Released
                            && GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Released
                            && GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Released
                            && pause_pressed)
                        {
                            pause_pressed = false;

                            // A continue restarts the same level with a full life pool recomputed
                            // from the joined slots and spends one continue. For example, two
                            // players with 1 continue left restart with 10 lives and 0 continues.
                            if (continues > 0)
                            {
                                game_over = false;
                                lives = 7;
                                back_num = 0;
                                //1 player players get 7 lives
                                //2 players get 3 additional for each
                                if (splayers[1].alive)
                                {
                                    lives += 3;
                                }
                                if (splayers[2].alive)
                                {
                                    lives += 3;
                                }
                                if (splayers[3].alive)
                                {
                                    lives += 3;
                                }
                                continues--;
                                cameraSetup();
                                Level_Setup();
                            }
                            else
                            {
                                // With no continues left, Start drops to the join screen, whose
                                // branch restores continues and lives on its next frame.
                                level = 0;
                            }
                        }

                        // Back also clears both pause flags, so the next game does not start
                        // paused or with a stale latch.
                        if (GamePad.GetState(splayers[0].myIndex).Buttons.Back == ButtonState.Pressed
                            || GamePad.GetState(splayers[1].myIndex).Buttons.Back == ButtonState.Pressed
                            || GamePad.GetState(splayers[2].myIndex).Buttons.Back == ButtonState.Pressed
                            || GamePad.GetState(splayers[3].myIndex).Buttons.Back == ButtonState.Pressed)
                        {
                            level = 0;
                            pause_pressed = false;
                            paused = false;
                        }
                    }
                    else
                    {

                        // Play step, skipped while paused. The order within the frame is:
                        // game-over check, pause latch, pickup fall, players, camera, moving
                        // grounds, enemies, bullets, ground contact, landing, then Level_Custom.
                        if (!paused)
                        {
                            //check for game over
                            if (lives == 0)
                            {
                                // Game over needs both an empty life pool and every joined slot
                                // dead. While any player still lives the game continues with 0
                                // lives, and Draw respawns nobody.
                                bool still_alive = false;
                                for (int i = 0; i < total_players; i++)
                                {
                                    if (splayers[i].dead == 0)
                                    {
                                        still_alive = true;
                                    }
                                }
                                if (!still_alive)
                                {
                                    game_over = true;
                                    sounds[23].Play();
                                }
                            }

                            if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Pressed
                                || GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Pressed
                                || GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Pressed
                                || GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Pressed
                                && !pause_pressed)
                            {
                                pause_pressed = true;
                            }

                            // Releasing Start pauses; the paused branch further down uses the same
                            // latch to resume.
                            if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Released
                                && GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Released
                                && GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Released
                                && GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Released
                                && pause_pressed)
                            {
                                pause_pressed = false;
                                paused = true;
                            }

                            // The falling pickup drops 2 pixels a frame and disappears once it
                            // passes the level's bottom bound.
                            if (gun_trigger)
                            {
                                gun.Y += 2f;
                                if (gun.Y > Max.Y)
                                {
                                    gun_trigger = false;
                                }
                            }

                            // Reset so this frame's bounding box holds only the players that are
                            // alive now.
                            leftc = new Vector2(0, 0);
                            rightc = new Vector2(0, 0);

                            // For each slot: clamp it to the level bounds, then, for living
                            // players, grow the camera box, read input, move, keep them on screen
                            // and fire. Dying players only run their death movement, and unjoined
                            // slots only get land cleared.
                            foreach (Playerz p in splayers)
                            {
                                if (p.alive)
                                {
                                    // Clamp to the level bounds. The right limit subtracts the
                                    // sprite width so the whole sprite stays inside; for example,
                                    // Max.X 2400 and a 30-pixel-wide frame limit pos.X to 2370.
                                    if (p.pos.X < Min.X)
                                    {
                                        p.pos.X = Min.X;
                                    }
                                    if (p.pos.X > Max.X - p.sprite_rectangle.Width)
                                    {
                                        p.pos.X = Max.X - p.sprite_rectangle.Width;
                                    }
                                    if (p.pos.Y < Min.Y)
                                    {
                                        p.pos.Y = Min.Y;
                                    }
                                    // Clamping to Max.Y puts an overshooting player exactly on the
                                    // bottom bound, which the later pos.Y >= Max.Y test counts as
                                    // a fall death.
                                    if (p.pos.Y > Max.Y)
                                    {
                                        p.pos.Y = Max.Y;
                                    }

                                    // Only players with dead == 0 grow the camera box, take input
                                    // and shoot.
                                    if (p.dead == 0)
                                    {
                                        // The first living player seeds both corners, since a zero
                                        // vector means not yet recorded; later players only widen
                                        // the box.
                                        if (leftc == new Vector2(0, 0))
                                        {
                                            leftc = p.pos;
                                        }
                                        if (rightc == new Vector2(0, 0))
                                        {
                                            rightc = p.pos;
                                        }

                                        // Each corner grows per axis, so leftc holds the smallest
                                        // X and Y and rightc the largest. For example, players at
                                        // (100, 50) and (300, -20) give leftc (100, -20) and
                                        // rightc (300, 50).
                                        if (p.pos.X < leftc.X)
                                        {
                                            leftc.X = p.pos.X;
                                        }
                                        if (p.pos.Y < leftc.Y)
                                        {
                                            leftc.Y = p.pos.Y;
                                        }
                                        if (p.pos.X > rightc.X)
                                        {
                                            rightc.X = p.pos.X;
                                        }
                                        if (p.pos.Y > rightc.Y)
                                        {
                                            rightc.Y = p.pos.Y;
                                        }

                                        // locationX and locationY first carry this frame's
                                        // movement and aim step for MoveMe, then are reused as the
                                        // bullet's direction offset if the player fires.
                                        float locationY = 0;
                                        float locationX = 0;
                                        // Aim state is cleared every frame and rebuilt from the
                                        // stick, so letting go of the stick returns the player to
                                        // level aim.
                                        p.shoot.X = 0;
                                        p.shoot.Y = 0;
                                        p.gun_direction = "";
                                        p.check_passive = false;

                                        // Stick up past 0.4 aims up. The -37 vertical step goes to
                                        // MoveMe and, if the player fires this frame, becomes the
                                        // bullet's Y offset.
                                        if (GamePad.GetState(p.myIndex).ThumbSticks.Left.Y >= 0.4)
                                        {        //gun moving upward
                                            locationY = -37.0f;
                                            p.gun_direction = "upangle";
                                        }
                                        // check_up is dropped as soon as the stick stops aiming
                                        // up; nothing here sets it, so turning it on is left to
                                        // Playerz.
                                        if (p.check_up && p.gun_direction != "upangle")
                                        {
                                            p.check_up = false;
                                        }

                                        // Stick down past -0.4 aims down with a +35 step, and
                                        // check_down is dropped by the same rule when the stick
                                        // stops aiming down.
                                        if (GamePad.GetState(p.myIndex).ThumbSticks.Left.Y <= -0.4)
                                        {        //gun moving downward
                                            locationY = 35.0f;
                                            p.gun_direction = "downangle";
                                        }
                                        if (p.check_down && p.gun_direction != "downangle")
                                        {
                                            p.check_down = false;
                                        }

                                        bool moving = false;

                                        // Horizontal input ignores stick values within 0.1 of
                                        // centre, and any larger tilt moves by the player's full
                                        // speed; there is no analogue scaling.
                                        if (GamePad.GetState(p.myIndex).ThumbSticks.Left.X < -0.1f)
                                        {        //player moving left
                                            locationX = -p.speed;
                                        }

                                        if (GamePad.GetState(p.myIndex).ThumbSticks.Left.X > 0.1f)
                                        {        // player moving right
                                            locationX = p.speed;
                                        }

                                        // moving goes to MoveMe to say that the player walked this
                                        // frame.
                                        if (locationX != 0)
                                        {
                                            moving = true;
                                        }

                                        // A starts a jump once per press: A_Pressed stays set
                                        // until A is released on the ground, and no jump starts in
                                        // mid-air. While check_down is set, A sets check_passive
                                        // instead of jumping.
                                        if (GamePad.GetState(p.myIndex).Buttons.A == ButtonState.Pressed
                                            && !p.A_Pressed && !p.jumping)
                                        {        // Moves player up
                                            if (!p.check_down)
                                            {
                                                p.Jump();
                                                p.A_Pressed = true;
                                            }
                                            else
                                            {
                                                p.check_passive = true;
                                            }
                                        }
                                        // The latch clears only on the ground, so holding A
                                        // through a landing does not start a second jump.
                                        if (GamePad.GetState(p.myIndex).Buttons.A == ButtonState.Released
                                            && !p.jumping)
                                        {
                                            p.A_Pressed = false;
                                        }
                                        // Releasing A while the jump still rises starts the fall,
                                        // so a tapped A gives a short hop.
                                        if (GamePad.GetState(p.myIndex).Buttons.A == ButtonState.Released
                                            && p.jumping && p.jump_direction == 1)
                                        {
                                            p.JumpStop();
                                        }

                                        // MoveMe applies the movement, aim step and walking flag;
                                        // the screen clamps below then correct the resulting
                                        // position.
                                        p.MoveMe(locationX, locationY, moving);

                                        //control camera pans here
                                        if (p.pos.X > between.X + (width / 2) - 23)
                                        {
                                            // Keeps the player within the screen width around the
                                            // camera centre, with a 23-pixel margin. For example,
                                            // width 800 and between.X 500 allow pos.X from 123 to
                                            // 877. The camera chases the group at a limited speed,
                                            // so a player at the edge moves the view only as fast
                                            // as the camera catches up.
                                            p.pos.X = between.X + (width / 2) - 23;
                                        }
                                        if (p.pos.X < between.X - (width / 2) + 23)
                                        {
                                            p.pos.X = between.X - (width / 2) + 23;
                                        }
                                        // Dropping below the screen by more than the sprite's
                                        // height, or reaching the level bottom, starts a death,
                                        // and any remaining invulnerability is cancelled.
                                        if (p.pos.Y > between.Y + (height / 2) + p.sprite_rectangle.Height || p.pos.Y >= Max.Y)
                                        {
                                            p.dead = 1;
                                            p.invulnerable = 0;
                                        }
                                        // Leaving the top of the screen by more than the sprite's
                                        // height kills the same way.
                                        if (p.pos.Y < between.Y - (height / 2) - p.sprite_rectangle.Height)
                                        {
                                            p.dead = 1;
                                            p.invulnerable = 0;
                                        }

                                        // Fires while X is held whenever attack_time is 0. There
                                        // is no press latch, so holding X repeats as often as
                                        // attack_time allows.
                                        if (GamePad.GetState(p.myIndex).Buttons.X == ButtonState.Pressed && p.attack_time == 0)
                                        {        //shoot gun
                                            p.ShootMe();
                                            // The muzzle starts at offset (11.5, 10) from the
                                            // player's corner. Aiming up moves it 4 left and 18
                                            // up; a prone player's muzzle drops 13 and locationY
                                            // is zeroed, so a prone shot flies level.
                                            Vector2 shootpos = p.pos;
                                            shootpos.Y = p.pos.Y + 10f;
                                            shootpos.X = p.pos.X + 11.5f;
                                            if (p.check_up)
                                            {
                                                shootpos.X -= 4f;
                                                shootpos.Y -= 18f;
                                            }
                                            if (p.check_down)
                                            {
                                                locationY = 0;
                                                shootpos.Y += 13f;
                                            }

                                            //shoot gun directions
                                            Bullets temp_bullet = new Bullets();
                                            // Per-gun muzzle corrections for the big, laser and
                                            // bite sprites, applied on top of the aim offsets
                                            // above.
                                            if (p.gun == "big" && p.check_down)
                                            {
                                                shootpos.Y -= 10f;
                                            }
                                            if (p.gun == "big" && !p.check_down)
                                            {
                                                shootpos.Y -= 5f;
                                            }
                                            if (p.gun == "laser" && p.check_down)
                                            {
                                                shootpos.Y -= 13f;
                                            }
                                            if (p.gun == "bite" && p.check_down)
                                            {
                                                shootpos.Y -= 10f;
                                            }
                                            // Facing right, the laser and bite beams start 10
                                            // pixels further back. A 52-pixel horizontal step is
                                            // used unless the player aims vertically while
                                            // standing still, which gives a straight shot up or
                                            // down. For example, walking right while aiming up
                                            // gives the target offset (52, -37), a diagonal.
                                            if (p.reverse == SpriteEffects.None)/*forwards*/
                                            {
                                                if (p.gun == "laser")
                                                {
                                                    shootpos.X -= 10f;    //adjusts beam
                                                }
                                                if (p.gun == "bite")
                                                {
                                                    shootpos.X -= 10f;    //adjusts beam
                                                }
                                                if (locationY == 0 || locationX != 0)
                                                {
                                                    locationX = 52f;
                                                    if (p.gun == "machinegun")
                                                    {
                                                        // Machine-gun jitter: Next(-4, 5) returns -4 to 4,
                                                        // added to both offsets of a horizontal or diagonal
                                                        // shot.
                                                        locationX += new Random().Next(-4, 5);
                                                        locationY += new Random().Next(-4, 5);
                                                    }
                                                }
                                                else
                                                {
                                                    // Straight vertical shot: there is no horizontal
                                                    // step, so only machine-gun jitter can tilt it.
                                                    locationX = 0;
                                                    if (p.gun == "machinegun")
                                                    {
                                                        locationX += new Random().Next(-4, 5);
                                                    }
                                                }
                                                // The bullet travels from shootpos toward shootpos
                                                // plus the offset. It carries the player's
                                                // bonus_damage and, as owner, the player's which
                                                // number.
                                                temp_bullet.NewBullet(shootpos.X, shootpos.Y, shootpos.X + locationX, shootpos.Y + locationY, p.gun, SpriteEffects.None, p.bonus_damage, p.which);
                                            }
                                            // Facing left mirrors this with a 56-pixel step and a
                                            // 4-pixel muzzle shift on horizontal and diagonal
                                            // shots; there is no per-gun beam adjustment on this
                                            // side.
                                            if (p.reverse == SpriteEffects.FlipHorizontally) /*reverse*/
                                            {
                                                if (locationY == 0 || locationX != 0)
                                                {
                                                    shootpos.X -= 4;    //adjusts beam
                                                    locationX = -56f;
                                                    if (p.gun == "machinegun")
                                                    {
                                                        locationX += new Random().Next(-4, 5);
                                                        locationY += new Random().Next(-4, 5);
                                                    }
                                                }
                                                else
                                                {
                                                    locationX = 0;
                                                    if (p.gun == "machinegun")
                                                    {
                                                        locationX += new Random().Next(-4, 5);
                                                    }
                                                }
                                                temp_bullet.NewBullet(shootpos.X, shootpos.Y, shootpos.X + locationX, shootpos.Y + locationY, p.gun, p.reverse, p.bonus_damage, p.which);
                                            }

                                            // Shot sound by gun: 3 for normal, spread, machinegun,
                                            // bite and rapid, 19 for laser, 20 for big and 21 for
                                            // rocket.
                                            if (p.gun == "normal" ||
                                                p.gun == "spread" ||
                                                p.gun == "machinegun" ||
                                                p.gun == "bite" || 
                                                p.gun == "rapid")
                                            {
                                                sounds[3].Play();
                                            }
                                            if (p.gun == "laser")
                                            {
                                                sounds[19].Play();
                                            }
                                            if (p.gun == "big")
                                            {
                                                sounds[20].Play();
                                            }
                                            if (p.gun == "rocket")
                                            {
                                                sounds[21].Play();
                                            }


                                            // Spread adds four more bullets whose targets are
                                            // offset by ±4 on both axes, five shots in all. The
                                            // extra four are built with SpriteEffects.None
                                            // whichever way the player faces.
                                            bullet.Add(temp_bullet);
                                            if (p.gun == "spread")
                                            {
                                                temp_bullet = new Bullets();
                                                temp_bullet.NewBullet(shootpos.X, shootpos.Y, shootpos.X + locationX + 4, shootpos.Y + locationY + 4, p.gun, SpriteEffects.None, p.bonus_damage, p.which);
                                                bullet.Add(temp_bullet);
                                                temp_bullet = new Bullets();
                                                temp_bullet.NewBullet(shootpos.X, shootpos.Y, shootpos.X + locationX - 4, shootpos.Y + locationY - 4, p.gun, SpriteEffects.None, p.bonus_damage, p.which);
                                                bullet.Add(temp_bullet);
                                                temp_bullet = new Bullets();
                                                temp_bullet.NewBullet(shootpos.X, shootpos.Y, shootpos.X + locationX - 4, shootpos.Y + locationY + 4, p.gun, SpriteEffects.None, p.bonus_damage, p.which);
                                                bullet.Add(temp_bullet);
                                                temp_bullet = new Bullets();
                                                temp_bullet.NewBullet(shootpos.X, shootpos.Y, shootpos.X + locationX + 4, shootpos.Y + locationY - 4, p.gun, SpriteEffects.None, p.bonus_damage, p.which);
                                                bullet.Add(temp_bullet);
                                            }
                                        }
                                    }
                                    // Dying players still go through MoveMe with no input each
                                    // frame. The death sound plays on the frame dead equals 2, and
                                    // Draw handles the respawn once dead reaches 150.
                                    if (p.dead > 0)
                                    {
                                        if (p.dead == 2)
                                        {
                                            sounds[0].Play();
                                        }
                                        p.MoveMe(0, 0, false);
                                    }
                                }
                                // land is cleared for every slot before the ground pass, so only
                                // this frame's contacts count.
                                p.land = false;
                            }

                            // With no living player the box collapses onto the current centre, so
                            // the camera holds still.
                            if (leftc == new Vector2(0, 0))
                            {
                                leftc = between;
                            }
                            if (rightc == new Vector2(0, 0))
                            {
                                rightc = between;
                            }

                            // The camera target is the centre of the box. For example, leftc (100,
                            // -20) and rightc (300, 50) give new_between (200, 15).
                            new_between.X = leftc.X + ((rightc.X - leftc.X) / 2);
                            new_between.Y = leftc.Y + ((rightc.Y - leftc.Y) / 2);
                            // Horizontal camera speed is the highest speed among all four slots,
                            // unjoined slots included, so the camera can match the fastest player.
                            float max_speed = 0;
                            foreach (Playerz p in splayers)
                            {
                                if (p.speed > max_speed)
                                {
                                    max_speed = p.speed;
                                }
                            }
                            // While the camera is still catching up horizontally, each frame has a
                            // 1-in-500 chance (Next(0, 500) returning 1) to drop a weapon pickup,
                            // unless one is already falling.
                            if (between.X < new_between.X - max_speed || between.X > new_between.X + max_speed)
                            {
                                if (!gun_trigger)
                                {
                                    int i = new Random().Next(0, 500);
                                    if (i == 1)
                                    {
                                        Spawn_Gun();
                                    }
                                }
                            }
                            // The camera moves by a fixed step only when farther than one step
                            // from the target, and within that band it rests. For example, with
                            // max_speed 5, between.X 180 and target 200, 180 < 195, so between.X
                            // becomes 185.
                            if (between.X < new_between.X - max_speed)
                            {
                                between.X += max_speed;
                            }
                            if (between.X > new_between.X + max_speed)
                            {
                                between.X -= max_speed;
                            }
                            // Vertical tracking uses a fixed 2-pixel step and the same kind of
                            // dead band.
                            if (between.Y < new_between.Y - 2f)
                            {
                                between.Y += 2f;
                            }
                            if (between.Y > new_between.Y + 2f)
                            {
                                between.Y -= 2f;
                            }

                            // Grounds flagged as moving advance by themselves; the level-8 script
                            // switches its first four off.
                            for (int i = 0; i < grounds.Count(); i++)
                            {
                                if (grounds[i].moving)
                                {
                                    grounds[i].Move_Me();
                                }
                            }

                            // Enemy pass. Dead enemies whose death counter has run out are removed
                            // and counted toward level goals; living ones move and, when MoveMe
                            // returns true, attack by type.
                            for (int i = 0; i < enemies.Count(); i++)
                            {
                                //extra custom stuff view by level here
                                if (enemies[i].type == "reaper" && enemies[i].movement == 1940)
                                {
                                    // The reaper's laugh plays on the frame its movement counter
                                    // reads 1940.
                                    sounds[22].Play();
                                }

                                // An enemy that is dead with its death counter at or below zero is
                                // removed, and its type updates the level's progress flags. The
                                // loop breaks after a removal, so at most one enemy is removed per
                                // frame and enemies after it do not move that frame.
                                if (!enemies[i].alive && enemies[i].death <= 0)
                                {
                                    // A bigreaper records its death point only while miniboss is
                                    // false; level 8 uses that point to place the reaper.
                                    if (enemies[i].type == "bigreaper")
                                    {
                                        if (!miniboss)
                                        {
                                            minidead = true;
                                            new_pos = enemies[i].pos;
                                        }
                                    }
                                    if (enemies[i].type == "floater")
                                    {
                                        minidead = true;
                                    }
                                    if (enemies[i].type == "sk_miniboss")
                                    {
                                        minidead = true;
                                    }

                                    // boss1, boss2, boss4 and both snakes add to bossdead, and
                                    // Level_Custom decides how many are needed. boss6 and boss3
                                    // end their level directly.
                                    if (enemies[i].type == "boss1")
                                    {
                                        bossdead++;
                                    }
                                    if (enemies[i].type == "boss4")
                                    {
                                        bossdead++;
                                    }
                                    if (enemies[i].type == "boss6")
                                    {
                                        next_level = true;
                                    }
                                    if (enemies[i].type == "boss2")
                                    {
                                        bossdead++;
                                    }
                                    if (enemies[i].type == "boss3")
                                    {
                                        next_level = true;
                                    }
                                    if (enemies[i].type == "broc")
                                    {
                                        minidead = true;
                                    }
                                    if (enemies[i].type == "snake" || enemies[i].type == "snake2")
                                    {
                                        bossdead++;
                                    }
                                    enemies.Remove(enemies[i]);
                                    break;
                                }
                                else
                                {
                                    // MoveMe gets all players, the enemy list and the screen size;
                                    // a true result means the enemy attacks this frame. The switch
                                    // builds a bullet or spawns a helper by type, and types
                                    // without a case do nothing.
                                    if (enemies[i].MoveMe(splayers, enemies, width, height))
                                    {
                                        //damagin stuf here
                                        //position of bullet start for enemies
                                        Vector2 pos_Bullet = new Vector2(enemies[i].pos.X + 300, enemies[i].pos.Y + 320);
                                        // A fresh bullet for this attack; cases that only spawn
                                        // enemies or steer hands leave it unused.
                                        Bullets temp_bullet = new Bullets();
                                        Enemy temp_enemy;
                                        switch (enemies[i].type)
                                        {
                                            // boss6 steers every hand toward itself: 75 below its
                                            // corner, and 20 to its left or 40 to its right
                                            // depending on the hand's facing. Each hand's movement
                                            // counter is set to 200.
                                            case "boss6":
                                                for (int c = 0; c < enemies.Count(); c++)
                                                {
                                                    if (enemies[c].type == "hand")
                                                    {
                                                        enemies[c].move_target.Y = enemies[i].pos.Y + 75;
                                                        if (enemies[c].reverse == SpriteEffects.None)
                                                        {
                                                            enemies[c].move_target.X = enemies[i].pos.X - 20;
                                                        }
                                                        else
                                                        {
                                                            enemies[c].move_target.X = enemies[i].pos.X + 40;
                                                        }
                                                        enemies[c].movement = 200;
                                                    }
                                                }
                                                break;
                                            // Snakes fire a green shot from 11, 5 off their corner
                                            // toward their target plus 11, with the facing passed
                                            // through; snake2 behaves the same.
                                            case "snake":
                                                pos_Bullet = new Vector2(enemies[i].pos.X, enemies[i].pos.Y);
                                                if (enemies[i].reverse == SpriteEffects.None)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + 11, pos_Bullet.Y + 5, enemies[i].move_target.X + 11, enemies[i].move_target.Y + 11, "green", SpriteEffects.None);
                                                }
                                                if (enemies[i].reverse == SpriteEffects.FlipHorizontally)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + 11, pos_Bullet.Y + 5, enemies[i].move_target.X + 11, enemies[i].move_target.Y + 11, "green", SpriteEffects.FlipHorizontally);
                                                }
                                                bullet.Add(temp_bullet);
                                                break;
                                            case "snake2":
                                                pos_Bullet = new Vector2(enemies[i].pos.X, enemies[i].pos.Y);
                                                if (enemies[i].reverse == SpriteEffects.None)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + 11, pos_Bullet.Y + 5, enemies[i].move_target.X + 11, enemies[i].move_target.Y + 11, "green", SpriteEffects.None);
                                                }
                                                if (enemies[i].reverse == SpriteEffects.FlipHorizontally)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + 11, pos_Bullet.Y + 5, enemies[i].move_target.X + 11, enemies[i].move_target.Y + 11, "green", SpriteEffects.FlipHorizontally);
                                                }
                                                bullet.Add(temp_bullet);
                                                break;
                                            // boss2 spawns one burn 53 right and 120 below its
                                            // corner per attack, only while some joined player is
                                            // alive and not dying; the inner break limits it to
                                            // one.
                                            case "boss2":
                                                for (int c = 0; c < total_players; c++)
                                                {
                                                    if (splayers[c].alive && splayers[c].dead == 0)
                                                    {
                                                        temp_enemy = new Enemy();
                                                        temp_enemy.New_Enemy(enemies[i].pos.X + 53, enemies[i].pos.Y + 120, "burn", total_players);
                                                        enemies.Add(temp_enemy);
                                                        break;
                                                    }
                                                }
                                                break;
                                            // The floater drops a blob 10 to 159 pixels right of
                                            // its corner and 40 below, as long as the level holds
                                            // fewer than 14 enemies.
                                            case "floater":
                                                if (enemies.Count() < 14)
                                                {
                                                    temp_enemy = new Enemy();
                                                    temp_enemy.New_Enemy(enemies[i].pos.X + new Random().Next(10, 160), enemies[i].pos.Y + 40, "blob", total_players);
                                                    enemies.Add(temp_enemy);
                                                }
                                                break;
                                            // A cloud sends an air gust from 150, 20 off its
                                            // corner toward a point 500 pixels to the right. Air
                                            // bullets push players instead of killing them.
                                            case "cloud":
                                                pos_Bullet = new Vector2(enemies[i].pos.X + 150, enemies[i].pos.Y + 20);
                                                temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, pos_Bullet.X + 500, pos_Bullet.Y, "air", SpriteEffects.None);
                                                bullet.Add(temp_bullet);
                                                break;
                                            // boss1 shoots green at its target. Next(x - 1, x + 1)
                                            // returns x - 1 or x, a one-pixel wobble.
                                            case "boss1":
                                                pos_Bullet = new Vector2(enemies[i].pos.X + 50, enemies[i].pos.Y + 50);
                                                temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, new Random().Next((int)enemies[i].move_target.X - 1, (int)enemies[i].move_target.X + 1), enemies[i].move_target.Y, "green", SpriteEffects.None);
                                                bullet.Add(temp_bullet);
                                                break;
                                            // sk_miniboss fires from the default pos_Bullet, 300,
                                            // 320 off its corner, toward a point one screen width
                                            // left. When flipped, it fires from 100 further left
                                            // toward a point one width right. The vertical spread
                                            // is -200 to 149.
                                            case "sk_miniboss":
                                                if (enemies[i].reverse == SpriteEffects.None)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, pos_Bullet.X - width, pos_Bullet.Y + new Random().Next(-200, 150), "sk_shot", SpriteEffects.None);
                                                }
                                                if (enemies[i].reverse == SpriteEffects.FlipHorizontally)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X - 100, pos_Bullet.Y, pos_Bullet.X + width, pos_Bullet.Y + new Random().Next(-200, 150), "sk_shot", SpriteEffects.FlipHorizontally);
                                                }
                                                bullet.Add(temp_bullet);
                                                break;
                                            // broc, box and bigreaper fire box shots at their
                                            // target, each from its own muzzle offset.
                                            case "broc":
                                                pos_Bullet = new Vector2(enemies[i].pos.X + 58, enemies[i].pos.Y + 20);
                                                temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, enemies[i].move_target.X, enemies[i].move_target.Y + 11, "box_shot", SpriteEffects.None);
                                                bullet.Add(temp_bullet);
                                                break;
                                            // boss4 sends a rainbow shot toward a point 300 below
                                            // its corner and up to 250 pixels either side of its
                                            // centre.
                                            case "boss4":
                                                pos_Bullet = new Vector2(enemies[i].pos.X + 75.5f, enemies[i].pos.Y + 70);
                                                temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, enemies[i].pos.X + 75.5f + new Random().Next(-250, 251), enemies[i].pos.Y + 300, "rainbow", SpriteEffects.None);
                                                bullet.Add(temp_bullet);
                                                break;
                                            case "box":
                                                pos_Bullet = new Vector2(enemies[i].pos.X + 17.5f, enemies[i].pos.Y + 19.5f);
                                                temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, enemies[i].move_target.X, enemies[i].move_target.Y, "box_shot", SpriteEffects.None);
                                                bullet.Add(temp_bullet);
                                                break;
                                            case "bigreaper":
                                                pos_Bullet = new Vector2(enemies[i].pos.X + 85f, enemies[i].pos.Y + 87f);
                                                temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, enemies[i].move_target.X, enemies[i].move_target.Y + 11, "box_shot", SpriteEffects.None);
                                                bullet.Add(temp_bullet);
                                                break;
                                            // boss3 fires an sk_shot at its target only on
                                            // movement 30, 40 or 50. Otherwise it spawns a burn
                                            // 400 above itself, while some player lives and the
                                            // level holds fewer than 11 enemies.
                                            case "boss3":
                                                if (enemies[i].movement == 30 || enemies[i].movement == 40 || enemies[i].movement == 50)
                                                {
                                                    pos_Bullet = new Vector2(enemies[i].pos.X + 40f, enemies[i].pos.Y + 50f);
                                                    if (enemies[i].reverse == SpriteEffects.None)
                                                    {
                                                        temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, enemies[i].move_target.X, enemies[i].move_target.Y + 11, "sk_shot", SpriteEffects.None);
                                                    }
                                                    bullet.Add(temp_bullet);
                                                }
                                                else
                                                {
                                                    for (int c = 0; c < total_players; c++)
                                                    {
                                                        if (splayers[c].alive && splayers[c].dead == 0 && enemies.Count() < 11)
                                                        {
                                                            temp_enemy = new Enemy();
                                                            temp_enemy.New_Enemy(enemies[i].pos.X + 53, enemies[i].pos.Y - 400, "burn", total_players);
                                                            enemies.Add(temp_enemy);
                                                            break;
                                                        }
                                                    }
                                                }
                                                break;
                                            // The octopus blows a bubble at its target, starting
                                            // 40 further right when flipped.
                                            case "octopus":
                                                pos_Bullet = new Vector2(enemies[i].pos.X, enemies[i].pos.Y + 12);
                                                if (enemies[i].reverse == SpriteEffects.None)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, enemies[i].move_target.X, enemies[i].move_target.Y, "bubble", SpriteEffects.None);
                                                }
                                                if (enemies[i].reverse == SpriteEffects.FlipHorizontally)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + 40, pos_Bullet.Y, enemies[i].move_target.X, enemies[i].move_target.Y, "bubble", SpriteEffects.FlipHorizontally);
                                                }
                                                bullet.Add(temp_bullet);
                                                break;
                                            // The turtle shoots a flat bubble 200 pixels left, or
                                            // starts 199 right and travels to 300 right when
                                            // flipped.
                                            case "turtle":
                                                pos_Bullet = new Vector2(enemies[i].pos.X, enemies[i].pos.Y + 27);
                                                if (enemies[i].reverse == SpriteEffects.None)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, pos_Bullet.X - 200, pos_Bullet.Y, "bubble", SpriteEffects.None);
                                                }
                                                if (enemies[i].reverse == SpriteEffects.FlipHorizontally)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + 199, pos_Bullet.Y, pos_Bullet.X + 300, pos_Bullet.Y, "bubble", SpriteEffects.FlipHorizontally);
                                                }
                                                bullet.Add(temp_bullet);
                                                break;
                                            // The reaper fires two redblur shots at the fixed
                                            // height 77 when movement is 699, one each way. Any
                                            // attack with movement between 901 and 999 also
                                            // summons a skull.
                                            case "reaper":
                                                if (enemies[i].movement == 699)
                                                {
                                                    pos_Bullet = new Vector2(enemies[i].pos.X, 77f);
                                                    temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, pos_Bullet.X - 200, pos_Bullet.Y, "redblur", SpriteEffects.FlipHorizontally);
                                                    bullet.Add(temp_bullet);
                                                    Bullets temp_bullet2 = new Bullets();
                                                    temp_bullet2.NewBullet(pos_Bullet.X + 77, pos_Bullet.Y, pos_Bullet.X + 200, pos_Bullet.Y, "redblur", SpriteEffects.None);
                                                    bullet.Add(temp_bullet2);
                                                }
                                                if (enemies[i].movement > 900 && enemies[i].movement < 1000)
                                                {
                                                    temp_enemy = new Enemy();
                                                    temp_enemy.New_Enemy(enemies[i].pos.X + 20, enemies[i].pos.Y - 10, "skull", total_players);
                                                    enemies.Add(temp_enemy);
                                                }
                                                break;
                                            // The dragon fires at its target from 60 below its
                                            // corner, or 170 further right when flipped.
                                            case "dragon":
                                                pos_Bullet = new Vector2(enemies[i].pos.X, enemies[i].pos.Y + 60);
                                                if (enemies[i].reverse == SpriteEffects.None)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, enemies[i].move_target.X, enemies[i].move_target.Y, "sk_shot", SpriteEffects.None);
                                                }
                                                if (enemies[i].reverse == SpriteEffects.FlipHorizontally)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + 170, pos_Bullet.Y, enemies[i].move_target.X, enemies[i].move_target.Y, "sk_shot", SpriteEffects.FlipHorizontally);
                                                }
                                                bullet.Add(temp_bullet);
                                                break;
                                            // The wizard and the mermaid below shoot 50 pixels
                                            // level, from the far edge of their sprite when
                                            // flipped.
                                            case "wizard":
                                                pos_Bullet = new Vector2(enemies[i].pos.X, enemies[i].pos.Y + 3);
                                                if (enemies[i].reverse == SpriteEffects.None)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, pos_Bullet.X - 50, pos_Bullet.Y, "fireball", SpriteEffects.None);
                                                }
                                                if (enemies[i].reverse == SpriteEffects.FlipHorizontally)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + enemies[i].sprite_rectangle.Width, pos_Bullet.Y, pos_Bullet.X + 50, pos_Bullet.Y, "fireball", SpriteEffects.FlipHorizontally);
                                                }
                                                bullet.Add(temp_bullet);
                                                break;
                                            case "mermaid":
                                                pos_Bullet = new Vector2(enemies[i].pos.X, enemies[i].pos.Y + 10);
                                                if (enemies[i].reverse == SpriteEffects.None)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X, pos_Bullet.Y, pos_Bullet.X - 50, pos_Bullet.Y, "green", SpriteEffects.None);
                                                }
                                                if (enemies[i].reverse == SpriteEffects.FlipHorizontally)
                                                {
                                                    temp_bullet.NewBullet(pos_Bullet.X + enemies[i].sprite_rectangle.Width, pos_Bullet.Y, pos_Bullet.X + 50, pos_Bullet.Y, "green", SpriteEffects.FlipHorizontally);
                                                }
                                                bullet.Add(temp_bullet);
                                                break;
                                        }
                                    }
                                    // Cleared after moving so the ground pass can set it again for
                                    // this frame.
                                    enemies[i].land = false;
                                }
                            }

                            // Bullet pass: move each bullet, then resolve it by kind. Air gusts
                            // push players, evil shots hit players, and player shots hit the
                            // pickup or enemies.
                            for (int i = 0; i < bullet.Count(); i++)
                            {
                                // MoveMe gets the level's size and origin, the camera centre and
                                // the screen size; an empty type afterwards means the bullet has
                                // expired.
                                bullet[i].MoveMe(Max.X - Min.X, Max.Y - Min.Y, Min.X, Min.Y, between.X, between.Y, width, height);
                                // The loop stops after removing an expired bullet, so bullets
                                // after it are not moved or checked until the next Update.
                                if (bullet[i].type == "")
                                {
                                    bullet.Remove(bullet[i]);
                                    break;
                                }
                                else
                                {
                                    //air bullets move players here
                                    if (bullet[i].type == "air")
                                    {
                                        // Air gusts push every player they touch by the gust's
                                        // speed each frame and are not used up.
                                        foreach (Playerz p in splayers)
                                        {
                                            if (bullet[i].CheckKill(p))
                                            {
                                                p.pos.X += bullet[i].speed;
                                            }
                                        }
                                    }
                                    else if (bullet[i].evil)
                                    {
                                        // An enemy shot kills the first living, non-invulnerable
                                        // player it touches and is removed; dying or invulnerable
                                        // players are skipped.
                                        foreach (Playerz p in splayers)
                                        {
                                            p.land = false;
                                            if (p.dead == 0 && p.invulnerable == 0)
                                            {
                                                if (bullet[i].CheckKill(p))
                                                {
                                                    p.dead = 1;
                                                    bullet.Remove(bullet[i]);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A player shot hitting the falling pickup's 94 by 27 box
                                        // gives the shooter's slot a random gun from 2 to 8 and
                                        // uses up both the pickup and the bullet.
                                        if (gun_trigger)
                                        {
                                            if (gun.X + 94f >= bullet[i].pos.X && gun.X <= bullet[i].pos.X + bullet[i].sprite_rectangle.Width && gun.Y <= bullet[i].pos.Y + bullet[i].sprite_rectangle.Height && gun.Y + 27f >= bullet[i].pos.Y)
                                            {
                                                splayers[bullet[i].owner].newgun(new Random().Next(2, 9));
                                                gun_trigger = false;
                                                bullet.Remove(bullet[i]);
                                                break;
                                            }
                                        }
                                        // Otherwise the first living, active enemy the shot
                                        // touches takes the hit.
                                        for (int e = 0; e < enemies.Count(); e++)
                                        {
                                            if (enemies[e].alive && enemies[e].active)
                                            {
                                                if (bullet[i].CheckHit(enemies[e]))
                                                {
                                                    // A reaper with movement between 1050 and 1160
                                                    // reflects shots: the bullet is altered to green,
                                                    // its target is negated, and the reaper turns toward
                                                    // the side it was hit from. Outside that window it
                                                    // takes damage normally.
                                                    if (enemies[e].type == "reaper" && enemies[e].movement >= 1050 && enemies[e].movement <= 1160)
                                                    {
                                                        //reverse the bullet paths here
                                                        bullet[i].Alter("green");
                                                        bullet[i].target.X *= -1;
                                                        bullet[i].target.Y *= -1;
                                                        if (bullet[i].pos.X > enemies[e].pos.X + 20)
                                                        {
                                                            enemies[e].reverse = SpriteEffects.FlipHorizontally;
                                                        }
                                                        else
                                                        {
                                                            enemies[e].reverse = SpriteEffects.None;
                                                        }
                                                    }
                                                    // Damage branch for the reaper: bite shots stay in
                                                    // the list, and others are removed. Sound 2 plays on
                                                    // a kill and 4 on a wound.
                                                    if (enemies[e].type == "reaper" && (enemies[e].movement < 1050 || enemies[e].movement > 1160))
                                                    {
                                                        enemies[e].hurtme(bullet[i].damage);
                                                        if (bullet[i].type != "bite")
                                                        {
                                                            bullet.Remove(bullet[i]);
                                                        }
                                                        if (!enemies[e].alive)
                                                        {
                                                            sounds[2].Play();
                                                        }
                                                        else
                                                        {
                                                            sounds[4].Play();
                                                        }
                                                        break;
                                                    }
                                                    // Every hit on a mermaid first alters the bullet to
                                                    // green. The mermaid guards one side: a shot within
                                                    // 8 pixels of that edge is pushed 8 pixels outside
                                                    // it and sent back, and a shot landing further in
                                                    // damages it.
                                                    if (enemies[e].type == "mermaid")
                                                    {
                                                        bullet[i].Alter("green");
                                                        if (enemies[e].reverse == SpriteEffects.None)
                                                        {
                                                            if (bullet[i].pos.X <= enemies[e].pos.X + 8)
                                                            {
                                                                //reflect the bullets
                                                                bullet[i].pos.X = enemies[e].pos.X - 8;
                                                                bullet[i].target.X *= -1;
                                                                bullet[i].target.Y *= -1;
                                                            }
                                                            else
                                                            {
                                                                enemies[e].hurtme(bullet[i].damage);
                                                                if (bullet[i].type != "bite")
                                                                {
                                                                    bullet.Remove(bullet[i]);
                                                                }
                                                                if (!enemies[e].alive)
                                                                {
                                                                    sounds[2].Play();
                                                                }
                                                                else
                                                                {
                                                                    sounds[4].Play();
                                                                }
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Flipped mermaids guard their right edge instead,
                                                            // measured from pos plus the sprite width.
                                                            if (bullet[i].pos.X > enemies[e].pos.X + enemies[e].sprite_rectangle.Width - 8)
                                                            {
                                                                //reflect the bullets
                                                                bullet[i].pos.X = enemies[e].pos.X + enemies[e].sprite_rectangle.Width + 8;
                                                                bullet[i].target.X *= -1;
                                                                bullet[i].target.Y *= -1;
                                                            }
                                                            else
                                                            {
                                                                enemies[e].hurtme(bullet[i].damage);
                                                                if (bullet[i].type != "bite")
                                                                {
                                                                    bullet.Remove(bullet[i]);
                                                                }
                                                                if (!enemies[e].alive)
                                                                {
                                                                    sounds[2].Play();
                                                                }
                                                                else
                                                                {
                                                                    sounds[4].Play();
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // All other enemies always take damage. Sound 4
                                                    // plays while life remains, and each type's death
                                                    // sound plays once it is dead.
                                                    if (enemies[e].type != "mermaid" && enemies[e].type != "reaper")
                                                    {
                                                        enemies[e].hurtme(bullet[i].damage);
                                                        if (enemies[e].life > 0)
                                                        {
                                                            sounds[4].Play();
                                                        }
                                                        if ((enemies[e].type == "octopus" || enemies[e].type == "bass") && enemies[e].life <= 0)
                                                        {
                                                            sounds[2].Play();
                                                        }
                                                        if (enemies[e].type == "boss1" && !enemies[e].alive)
                                                        {
                                                            sounds[6].Play();
                                                        }
                                                        if (enemies[e].type == "boss2" && !enemies[e].alive)
                                                        {
                                                            sounds[8].Play();
                                                        }
                                                        if (enemies[e].type == "boss3" && !enemies[e].alive)
                                                        {
                                                            sounds[13].Play();
                                                        }
                                                        if (enemies[e].type == "blob" && !enemies[e].alive)
                                                        {
                                                            sounds[5].Play();
                                                        }
                                                        if (enemies[e].type == "sk_miniboss" && enemies[e].life <= 0)
                                                        {
                                                            sounds[9].Play();
                                                        }
                                                        // A destroyed skeleton leaves a skull enemy at its
                                                        // position.
                                                        if (enemies[e].type == "skeleton" && !enemies[e].alive)
                                                        {
                                                            sounds[2].Play();
                                                            Enemy temp_enemy = new Enemy();
                                                            temp_enemy.New_Enemy(enemies[e].pos.X, enemies[e].pos.Y, "skull", total_players);
                                                            enemies.Add(temp_enemy);
                                                        }
                                                        if ((enemies[e].type == "skull" ||
                                                            enemies[e].type == "dragon" ||
                                                            enemies[e].type == "box"
                                                            ) && !enemies[e].alive)
                                                        {
                                                            sounds[2].Play();
                                                        }
                                                        if (!enemies[e].alive && (enemies[e].type == "banana" || enemies[e].type == "tomato" || enemies[e].type == "strawberry"|| enemies[e].type == "broc"))
                                                        {
                                                            sounds[18].Play();
                                                        }
                                                        // Bite shots go on through enemies; all other shots
                                                        // are removed on their first hit.
                                                        if (bullet[i].type != "bite")
                                                        {
                                                            bullet.Remove(bullet[i]);
                                                        }
                                                        break;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Ground pass: each ground marks the active enemies standing on it,
                            // removes at most one non-air bullet it blocks, and marks the players
                            // it supports. Check_Enemy and Check_Collision take the object by
                            // reference.
                            foreach (Ground g in grounds)
                            {
                                for (int e = 0; e < enemies.Count(); e++)
                                {
                                    if (enemies[e].active)
                                    {
                                        Enemy temp_enemy = enemies[e];
                                        if (g.Check_Enemy(ref temp_enemy))
                                        {
                                            enemies[e].land = true;
                                        }
                                    }
                                }

                                foreach (Bullets b in bullet)
                                {
                                    if (b.type != "air")
                                    {
                                        if (g.Check_Bullet(b))
                                        {
                                            bullet.Remove(b);
                                            break;
                                        }
                                    }
                                }

                                for (int p = 0; p < splayers.Count(); p++)
                                {
                                    if (g.Check_Collision(ref splayers[p]))
                                    {
                                        splayers[p].land = true;
                                    }
                                }
                            }

                            // Landing: a player on ground ends any jump. A player in the air who
                            // is not jumping starts falling with jump_direction 2 rather than the
                            // rising value 1, so walking off a ledge drops them.
                            foreach (Playerz p in splayers)
                            {
                                if (p.alive)
                                {
                                    if (p.land)
                                    {
                                        //land and fall
                                        p.jumping = false;
                                        p.jump_time = 0;
                                        p.jump_direction = 0;
                                    }
                                    else
                                    {
                                        if (!p.jumping)
                                        {
                                            p.jumping = true;
                                            p.jump_direction = 2;
                                        }
                                    }
                                }
                            }
                            //custom levels come in here
                            Level_Custom();

                            // Level 1's clear sound plays once, because on the next frame Update
                            // runs the point screen and does not reach this line.
                            if (next_level && level==1)
                            {
                                sounds[15].Play();
                            }
                        }
                        else
                        {
                            if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Pressed
                            || GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Pressed
                            || GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Pressed
                            || GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Pressed
                            && !pause_pressed)
                            {
                                pause_pressed = true;
                            }

                            // While paused, releasing Start resumes through the same latch, and
                            // Back quits to the join screen.
                            if (GamePad.GetState(splayers[0].myIndex).Buttons.Start == ButtonState.Released
                                && GamePad.GetState(splayers[1].myIndex).Buttons.Start == ButtonState.Released
                                && GamePad.GetState(splayers[2].myIndex).Buttons.Start == ButtonState.Released
                                && GamePad.GetState(splayers[3].myIndex).Buttons.Start == ButtonState.Released
                                && pause_pressed)
                            {
                                pause_pressed = false;
                                paused = false;
                            }

                            if (GamePad.GetState(splayers[0].myIndex).Buttons.Back == ButtonState.Pressed
                            || GamePad.GetState(splayers[1].myIndex).Buttons.Back == ButtonState.Pressed
                            || GamePad.GetState(splayers[2].myIndex).Buttons.Back == ButtonState.Pressed
                            || GamePad.GetState(splayers[3].myIndex).Buttons.Back == ButtonState.Pressed)
                            {
                                level = 0;
                                pause_pressed = false;
                                paused = false;
                            }
                        }

                        // On the frame a level is won, every slot, joined or not, gains 2 points
                        // to spend on the point screen.
                        if (next_level)
                        {
                            foreach (Playerz p in splayers)
                            {
                                p.levels += 2;
                            }
                        }


                    }

                }
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the screen for the current mode. The play scene uses the camera transform, so
        /// world objects are drawn at world positions, while HUD text is placed relative to between
        /// plus the camadjust offsets. Respawning dead players and the credits scroll also run
        /// here.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            // Start each frame from the full-screen viewport; the play scene switches to view
            // below.
            GraphicsDevice.Viewport=fullport;

            // Join screen: story text, the controls image and each slot's joined state, laid out
            // as fractions of the screen size.
            if (level == 0)
            {
                spriteBatch.Begin(SpriteSortMode.Deferred, null, SamplerState.LinearWrap, null, null);
                spriteBatch.DrawString(font, "You fall asleep but then a strange nightmare assaults your mind!", new Vector2(width * .15f, height * .15f), Color.Red);
                spriteBatch.DrawString(font, "Press A to join, then Start to begin.", new Vector2(width * .27f, height * .25f), Color.Yellow);
                spriteBatch.DrawString(font, "...press B to quit.", new Vector2(width * .7f, height * .3f), Color.Red);
                spriteBatch.Draw(controls, new Vector2(width * .1f, height * .5f), Color.White);
                // Ready reflects alive, which joining sets.
                if (!splayers[0].alive)
                {
                    spriteBatch.DrawString(font, "P1: Press A", new Vector2(width * .1f, height * .4f), Color.YellowGreen);
                }
                else
                {
                    spriteBatch.DrawString(font, "P1: Ready!", new Vector2(width * .1f, height * .4f), Color.Red);
                }
                if (!splayers[1].alive)
                {
                    spriteBatch.DrawString(font, "P2: Press A", new Vector2(width * .3f, height * .4f), Color.YellowGreen);
                }
                else
                {
                    spriteBatch.DrawString(font, "P2: Ready!", new Vector2(width * .3f, height * .4f), Color.Red);
                }
                if (!splayers[2].alive)
                {
                    spriteBatch.DrawString(font, "P3: Press A", new Vector2(width * .5f, height * .4f), Color.YellowGreen);
                }
                else
                {
                    spriteBatch.DrawString(font, "P3: Ready!", new Vector2(width * .5f, height * .4f), Color.Red);
                }
                if (!splayers[3].alive)
                {
                    spriteBatch.DrawString(font, "P4: Press A", new Vector2(width * .7f, height * .4f), Color.YellowGreen);
                }
                else
                {
                    spriteBatch.DrawString(font, "P4: Ready!", new Vector2(width * .7f, height * .4f), Color.Red);
                }

                spriteBatch.End();
            }
            else
            {
                // Level-clear screen: one column per joined player showing points left and the
                // three stats, with the highlighted stat drawn in red.
                if (next_level)
                {
                    spriteBatch.Begin(SpriteSortMode.Deferred, null, SamplerState.LinearWrap, null, null);
                    spriteBatch.DrawString(font, "You Defeated Level " + level.ToString() + "!", new Vector2(width * .35f, height * .1f), Color.Red);
                    spriteBatch.DrawString(font, "Use Up / Down / Y to Assign Points.", new Vector2(width * .3f, height * .2f), Color.White);

                    spriteBatch.DrawString(font, "Press Start When Everyone Is Ready.", new Vector2(width * .3f, height * .7f), Color.White);
                    for (int i = 0; i < total_players; i++)
                    {
                        // Columns sit at (i + 1) fifths of the width, minus 50. For example, width
                        // 800 puts player 1 at 110 and player 4 at 590.
                        spriteBatch.DrawString(font, "Player " + (i + 1).ToString() + " [" + splayers[i].levels  + "]", new Vector2(width * ((i + 1) * .2f) -50, height * .3f), Color.YellowGreen);
                        if (splayers[i].level_menu == 1)
                        {
                            spriteBatch.DrawString(font, "Damage Lvl " + splayers[i].bonus_damage.ToString(), new Vector2(width * ((i + 1) * .2f) - 50, height * .35f), Color.Red);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "Damage Lvl " + splayers[i].bonus_damage.ToString(), new Vector2(width * ((i + 1) * .2f) - 50, height * .35f), Color.White);
                        }
                        if (splayers[i].level_menu == 2)
                        {
                            spriteBatch.DrawString(font, "Speed Lvl " + splayers[i].bonus_speed.ToString(), new Vector2(width * ((i + 1) * .2f) - 50, height * .4f), Color.Red);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "Speed Lvl " + splayers[i].bonus_speed.ToString(), new Vector2(width * ((i + 1) * .2f) - 50, height * .4f), Color.White);
                        }
                        if (splayers[i].level_menu == 3)
                        {
                            spriteBatch.DrawString(font, "Jump Lvl " + splayers[i].bonus_jump.ToString(), new Vector2(width * ((i + 1) * .2f) - 50, height * .45f), Color.Red);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "Jump Lvl " + splayers[i].bonus_jump.ToString(), new Vector2(width * ((i + 1) * .2f) - 50, height * .45f), Color.White);
                        }
                    }

                    spriteBatch.End();
                }
                else
                {
                    // Play scene: the full-screen view with the camera transform built from
                    // between and the level bounds.
                    GraphicsDevice.Viewport = view;
                    cam._pos.X = view.X + view.Width / 2;
                    cam._pos.Y = view.Y + view.Height / 2;

                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, null, null, null, cam.get_transformation(GraphicsDevice, view.Width, view.Height, between, Min, Max));

                    // camadjust measures how far between lies inside half a screen of a level
                    // edge, and screen-anchored text adds it. For example, Min.X -200, width 800
                    // and between.X 0 give camadjustx 200, so the screen's left edge for HUD
                    // purposes lands on Min.X.
                    float camadjustx = 0.0f;
                    float camadjusty = 0.0f;

                    if (between.X < Min.X + width / 2)
                    {
                        camadjustx = Min.X + (width / 2) - between.X;
                    }
                    if (between.X > Max.X - width / 2)
                    {
                        camadjustx = -(between.X - (Max.X - width / 2));
                    }
                    // The bottom is checked first. The top check includes the bottom adjustment
                    // and overrides it when the two conflict, as in a level shorter than the
                    // screen.
                    if (between.Y > Max.Y - height / 2)
                    {
                        camadjusty = Max.Y - height / 2 - between.Y;
                    }
                    // The top test adds the bottom adjustment so that, when both apply, the top
                    // edge wins.
                    if (between.Y + camadjusty < Min.Y + height / 2)
                    {
                        camadjusty = Min.Y + height / 2 - between.Y;
                    }

                    // Game over draws the art, title and prompts. Otherwise the background for
                    // index level - 1 + back_num goes first, then grounds, enemies, bullets,
                    // players and the HUD.
                    if (game_over)
                    {
                        // Update's game-over branch leaves the music alone, so it is stopped here.
                        if (MediaPlayer.State == MediaState.Playing)
                        {
                            MediaPlayer.Stop();
                        }
                        spriteBatch.Draw(enemy_sprite[0], new Vector2(between.X - (width / 2) + 475 + camadjustx, between.Y - (height / 2) + camadjusty + 50), new Rectangle(302, 715, 170, 179), Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(font, "Game Over", new Vector2(between.X - (width / 2) + 350 + camadjustx, between.Y - (height / 2) + 200 + camadjusty), Color.Yellow);
                        // The continue prompt shows only while continues remain.
                        if (continues > 0)
                        {
                            spriteBatch.DrawString(font, "Press Start to Continue? (" + continues + " left)", new Vector2(between.X - (width / 2) + 280 + camadjustx, between.Y - (height / 2) + 250 + camadjusty), Color.YellowGreen);
                        }
                        spriteBatch.DrawString(font, "Press Back to Quit", new Vector2(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 300 + camadjusty), Color.Red);
                    }
                    else
                    {
                        //draw stuff for each camera (backgrounds, etc.) here
                        spriteBatch.Draw(backgrounds[level - 1 + back_num], new Vector2(between.X - (width / 2) + camadjustx, between.Y - (height / 2) + camadjusty), Color.White);
                        // Each ground is drawn as a grid of xlength by ylength tiles, each the
                        // size of its sprite_rectangle. For example, xlength 3 and ylength 2 with
                        // a 33 by 33 frame cover 99 by 66 pixels from pos.
                        for (int i = 0; i < grounds.Count(); i++)
                        {
                            for (int xl = 0; xl < grounds[i].xlength; xl++)
                            {
                                for (int yl = 0; yl < grounds[i].ylength; yl++)
                                {
                                    spriteBatch.Draw(ground_sprite[0], new Vector2(grounds[i].pos.X + (grounds[i].sprite_rectangle.Width * xl), grounds[i].pos.Y + (grounds[i].sprite_rectangle.Height * yl)), new Rectangle(grounds[i].sprite_rectangle.X, grounds[i].sprite_rectangle.Y, grounds[i].sprite_rectangle.Width, grounds[i].sprite_rectangle.Height), Color.White, 0, new Vector2(0, 0), 1.0f, grounds[i].reverse, 0);
                                }
                            }
                            // The first tile is drawn once more, over the grid.
                            spriteBatch.Draw(ground_sprite[0], new Vector2(grounds[i].pos.X, grounds[i].pos.Y), new Rectangle(grounds[i].sprite_rectangle.X, grounds[i].sprite_rectangle.Y, grounds[i].sprite_rectangle.Width, grounds[i].sprite_rectangle.Height), Color.White, 0, new Vector2(0, 0), 1.0f, grounds[i].reverse, 0);
                        }

                        // Inactive enemies stay in the list but are not drawn; level scripts
                        // switch them on.
                        for (int i = 0; i < enemies.Count(); i++)
                        {
                            if (enemies[i].active)
                            {
                                spriteBatch.Draw(enemy_sprite[0], new Vector2(enemies[i].pos.X, enemies[i].pos.Y), new Rectangle(enemies[i].sprite_rectangle.X, enemies[i].sprite_rectangle.Y, enemies[i].sprite_rectangle.Width, enemies[i].sprite_rectangle.Height), Color.White, 0, new Vector2(0, 0), 1.0f, enemies[i].reverse, 0);
                            }
                        }

                        // Bullets are drawn with their colorchange tint and facing.
                        for (int i = 0; i < bullet.Count(); i++)
                        {
                            spriteBatch.Draw(bullet_sprite[0], new Vector2(bullet[i].pos.X, bullet[i].pos.Y), new Rectangle(bullet[i].sprite_rectangle.X, bullet[i].sprite_rectangle.Y, bullet[i].sprite_rectangle.Width, bullet[i].sprite_rectangle.Height), bullet[i].colorchange, 0, new Vector2(0, 0), 1.0f, bullet[i].reverse, 0);
                        }

                        //player dead check here
                        foreach (Playerz p in splayers)
                        {
                            
                            // Death blink: while dead is between 101 and 149, every fifth frame
                            // skips drawing.
                            if (p.dead > 100 && p.dead < 150 && p.dead % 5 == 0)
                            {
                                continue;
                            }
                            else if (p.dead >= 150)
                            {
                                // Once dead reaches 150, the checkpoint becomes the top of the
                                // screen above the camera centre, or Min.Y when the screen top is
                                // above the level top. If lives remain, one is spent and ResetMe
                                // is called. With no lives left the player stays dead, which can
                                // lead to game over.
                                if (between.Y - (height / 2) > Min.Y)
                                {
                                    p.checkpoint = new Vector2(between.X, between.Y - (height / 2));

                                }
                                else
                                {
                                    p.checkpoint = new Vector2(between.X, Min.Y);
                                }
                                if (lives > 0)
                                {
                                    lives--;
                                    p.ResetMe();
                                }
                            }
                            else if (p.alive)
                            {
                                // Invulnerability blinks by skipping every fifth frame.
                                if (p.invulnerable > 0 && p.invulnerable % 5 == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Aim-up and aim-down frames are drawn offset: up is 12 higher
                                    // and 5 further right when flipped, and down is 16 lower.
                                    if (p.check_up)
                                    {
                                        int i = 0;
                                        //checks to see if gun is facing left or right
                                        if (p.reverse == SpriteEffects.FlipHorizontally)
                                        {
                                            i = 5;
                                        }
                                        spriteBatch.Draw(player_sprite[0], new Vector2(p.pos.X + i, p.pos.Y - 12), new Rectangle(p.sprite_rectangle.X, p.sprite_rectangle.Y, p.sprite_rectangle.Width, p.sprite_rectangle.Height), p.myColor, 0, new Vector2(0, 0), 1.0f, p.reverse, 0);

                                    }
                                    else if (p.check_down)
                                    {
                                        spriteBatch.Draw(player_sprite[0], new Vector2(p.pos.X, p.pos.Y + 16), new Rectangle(p.sprite_rectangle.X, p.sprite_rectangle.Y, p.sprite_rectangle.Width, p.sprite_rectangle.Height), p.myColor, 0, new Vector2(0, 0), 1.0f, p.reverse, 0);

                                    }
                                    else
                                    {
                                        spriteBatch.Draw(player_sprite[0], new Vector2(p.pos.X, p.pos.Y), new Rectangle(p.sprite_rectangle.X, p.sprite_rectangle.Y, p.sprite_rectangle.Width, p.sprite_rectangle.Height), p.myColor, 0, new Vector2(0, 0), 1.0f, p.reverse, 0);
                                    }
                                }
                            }
                        }
                        // The HUD shows the shared life pool near the screen's top-left, kept in
                        // place by camadjust.
                        spriteBatch.DrawString(font, "Lives: " + lives.ToString(), new Vector2(between.X - (width / 2) + 50 + camadjustx, between.Y - (height / 2) + 50 + camadjusty), Color.Green);
                        if (gun_trigger)
                        {
                            // The pickup is drawn in world space at gun.
                            spriteBatch.Draw(guns, gun, Color.White);
                        }
                        if (paused)
                        {
                            spriteBatch.DrawString(font, "PAUSED", new Vector2(between.X - (width / 2) + 350 + camadjustx, between.Y - (height / 2) + 200 + camadjusty), Color.Yellow);
                            spriteBatch.DrawString(font, "Press Back to Quit", new Vector2(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 250 + camadjusty), Color.Red);
                        }

                    }
                    // Credits run once the last level's phase flags are both set and back_num has
                    // reached 4.
                    if (miniboss && minidead && back_num == 4)
                    {
                        Scroll temp_scroll;
                        // The lines are created once, starting 400 below the screen top, 25 apart,
                        // with 50 between groups.
                        if (scrolls.Count() == 0)
                        {
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 400 + camadjusty,"You woke up! Just in time for work...",Color.RoyalBlue);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 425 + camadjusty, "Thanks for playing!", Color.RoyalBlue);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 475 + camadjusty, "Programmer", Color.RoyalBlue);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 500 + camadjusty, "Sam Rowley", Color.DarkOliveGreen);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 550 + camadjusty, "Graphics", Color.RoyalBlue);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 575 + camadjusty, "Sam Rowley", Color.DarkOliveGreen);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 600 + camadjusty, "Jordan Pike", Color.DarkOliveGreen);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 625 + camadjusty, "Lee Marsh", Color.DarkOliveGreen);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 675 + camadjusty, "Backgrounds", Color.RoyalBlue);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 700 + camadjusty, "HDWallSource.com", Color.DarkOliveGreen);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 725 + camadjusty, "My Room (lol)", Color.DarkOliveGreen);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 775 + camadjusty, "Inspired by Contra", Color.RoyalBlue);
                            scrolls.Add(temp_scroll);
                            temp_scroll = new Scroll();
                            temp_scroll.New_Scroll(between.X - (width / 2) + 300 + camadjustx, between.Y - (height / 2) + 825 + camadjusty, "The End", Color.RoyalBlue);
                            scrolls.Add(temp_scroll);

                        }
                        // Each frame every line is moved to the camera's X offset.
                        foreach (Scroll s in scrolls)
                        {
                            temp_scroll = s;
                            temp_scroll.locationX = between.X - (width / 2) + 300 + camadjustx;
                            // A line is moved and drawn only while its Y stays below between.Y -
                            // height; beyond that it stops and is hidden.
                            if (temp_scroll.locationY > between.Y - height)
                            {
                                if (temp_scroll.myText != "The End")
                                {
                                    temp_scroll.MoveMe();
                                    spriteBatch.DrawString(font, temp_scroll.myText, new Vector2(temp_scroll.locationX, temp_scroll.locationY), temp_scroll.myColor);
                                }
                                else
                                {
                                    // The closing line moves only while it is lower than 150 below
                                    // the screen top, so it settles there and stays on screen.
                                    if (temp_scroll.locationY > between.Y - (height / 2) + 150 + camadjusty)
                                    {
                                        temp_scroll.MoveMe();
                                    }
                                    spriteBatch.DrawString(font, temp_scroll.myText, new Vector2(temp_scroll.locationX, temp_scroll.locationY), temp_scroll.myColor);
                                }
                                
                            }
                        }
                        
                    }

                    // Ends the play-scene batch; base.Draw runs only on this path.
                    spriteBatch.End();

                    base.Draw(gameTime);
                }
            }
        }

        //this area adds custom enmies and atributes to them
        public void Level_Custom()
        {
            Enemy temp_enemy;
            Ground temp_Ground;
            // Per-level script, run at the end of each play frame. Each case watches the camera
            // centre, enemy count and bounds, and spawns enemies, moves Min and Max to lock or
            // scroll the arena, or sets next_level. Most triggers fire once because the bound or
            // flag they set is also what their guard tests.
            switch(level)
            {
                // Level 3: enemies leaving the bounds die. At X 2000 the left edge locks at 1600
                // and two columns of boxes drop. Clearing them opens the floor to Y 750 with four
                // more boxes. Clearing those below Y 450 brings boss3, whose death ends the level.
                case 3:
                    for (int i = 0; i < enemies.Count(); i++)
                    {
                        // Setting death to 0 lets the removal step delete these enemies without
                        // waiting for a death counter.
                        if (enemies[i].pos.X < Min.X - enemies[i].sprite_rectangle.Width || enemies[i].pos.X > Max.X || enemies[i].pos.Y > Max.Y + 200)
                        {
                            enemies[i].alive = false;
                            enemies[i].death = 0;
                        }
                    }
                    //miniboss
                    if (Min.X == 1600 && enemies.Count() == 0 && Max.Y < 750)
                    {
                        // The Max.Y < 750 guard stops this from repeating once the floor is open.
                        Max.Y = 750;
                        temp_enemy = new Enemy();
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1675, 450, "box", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2075, 450, "box", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1875, 650, "box", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2075, 650, "box", total_players);
                        enemies.Add(temp_enemy);
                    }
                    // boss3 appears once the camera is low enough and the boxes are gone; miniboss
                    // stops repeats.
                    if (between.Y >= 450 && enemies.Count() == 0 && !miniboss)
                    {
                        temp_enemy = new Enemy();
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2300, 800, "boss3", total_players);
                        enemies.Add(temp_enemy);
                        miniboss = true;
                        sounds[12].Play();
                    }
                    // The arena slides right 0.5 a frame while boss3 fights, until Max.X reaches
                    // 4000.
                    if (miniboss)
                    {
                        if (Max.X < 4000)
                        {
                            Max.X += .5f;
                            Min.X += .5f;
                        }
                        // scroll now
                    }
                    // Min.X < 1600 is the once-only guard, since this sets Min.X to 1600. The
                    // boxes stack 70 apart from Y 50 up to -230 at X 2250 and 1700.
                    if (between.X >= 2000 && Min.X<1600)
                    {
                        Min.X = 1600;
                        sounds[11].Play();
                        temp_enemy = new Enemy();
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2250, 50, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2250, -20, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2250, -90, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2250, -160, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2250, -230, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);

                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1700, 50, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1700, -20, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1700, -90, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1700, -160, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1700, -230, "box", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                    }
                    break;
                // Level 2: a single boss2 kill ends it.
                case 2:
                    if (bossdead == 1)
                    {
                        next_level = true;
                    }
                    //cleanup
                    for (int i = 0; i < enemies.Count(); i++)
                    {
                        // Skeletons, blobs and burns die when far below the top or a screen left
                        // of the centre. The right-of-screen test sits outside the type test, so
                        // any enemy more than a screen width right of the centre dies too.
                        if ((enemies[i].type == "skeleton" || enemies[i].type == "blob" || enemies[i].type == "burn") && (enemies[i].pos.Y > Min.Y + height || enemies[i].pos.X < between.X - width) || enemies[i].pos.X > between.X + width)
                        {
                            enemies[i].alive = false;
                            enemies[i].death = 0;
                        }
                    }
                    // Climbing to Y -410 sets the bottom bound half a screen below the camera,
                    // wakes the floater with movement 260 and starts the miniboss phase. Max.Y
                    // then fails the guard, so this runs once.
                    if (between.Y <= -410 && Max.Y > -410 + height / 2)
                    {
                        Max.Y = between.Y + (height / 2);
                        //activate floater here as miniboss
                        miniboss = true;
                        foreach (Enemy e in enemies)
                        {
                            temp_enemy = e;
                            if (temp_enemy.type == "floater")
                            {
                                temp_enemy.active = true;
                                temp_enemy.movement = 260;
                            }
                        }
                    }
                    // After the floater dies, the left edge opens 4 a frame to -2000 and the right
                    // edge closes 0.25 a frame to 550.
                    if (minidead)
                    {
                        if (Min.X > -2000)
                        {
                            Min.X -= 4f;
                        }
                        if (Max.X > 550)
                        {
                            Max.X -= .25f;
                        }
                        // Skeletons then fall in while the camera is more than a screen width
                        // right of Min.X, as long as the level holds fewer than 2 + total_players
                        // enemies.
                        if (between.X > Min.X + width)
                        {
                            //spawn skeletons here
                            if (enemies.Count() < 2 + total_players)
                            {
                                // Each living player gives a 1-in-10 roll; the break limits this
                                // to one skeleton per frame.
                                for (int i = 0; i < total_players && i < splayers.Length; i++)
                                {
                                    if (splayers[i].dead == 0)
                                    {
                                        int check_die = new Random().Next(0, 10);
                                        if (check_die == 1)
                                        {
                                            temp_enemy = new Enemy();
                                            // X spans the current screen width and Y is one screen
                                            // height above the centre.
                                            temp_enemy.New_Enemy(between.X - width + new Random().Next((int)(width / 2), (int)(width * 1.5f)), between.Y - height, "skeleton", total_players);
                                            temp_enemy.active = true;
                                            enemies.Add(temp_enemy);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reaching X -1600 closes the right edge at -1200 and brings boss2; the Max.X
                    // guard keeps this to once.
                    if (between.X <= -1600)
                    {
                        if (Max.X > -1200)
                        {
                            Max.X = -1200;
                            temp_enemy = new Enemy();
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(-1600, -900, "boss2", total_players);
                            temp_enemy.reverse = SpriteEffects.None;
                            enemies.Add(temp_enemy);
                            //trigger boss music here && announce boss
                            sounds[7].Play();
                        }
                    }
                    break;
                // Level 1: two boss1 kills end it.
                case 1:
                    if (bossdead == 2)
                    {
                        next_level = true;
                    }
                    // Passing X 3400 pins the left edge half a screen behind and places a boss1 on
                    // each side, facing inward. Min.X then fails the guard, so this runs once.
                    if (between.X > 3400 && Min.X<3400-(width/2))
                    {
                        temp_enemy = new Enemy();
                        Min.X = 3400 - (width/2);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(3700, -150, "boss1", total_players);
                        temp_enemy.reverse = SpriteEffects.None;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(Min.X, -150, "boss1", total_players);
                        temp_enemy.reverse = SpriteEffects.FlipHorizontally;
                        enemies.Add(temp_enemy);
                    }
                    if (!miniboss)
                    {
                        
                        
                        // Before the miniboss, a living player in the middle stretch of the level
                        // can bring skeletons, up to 7 + total_players enemies in all.
                        if (enemies.Count() < 7 + total_players)
                        {
                            for (int i = 0; i < total_players; i++)
                            {
                                if (splayers[i].dead == 0 && splayers[i].pos.X > Min.X + width / 2 && splayers[i].pos.X<Max.X-width)
                                {
                                    // Each qualifying player gives a 1-in-50 roll, and the break
                                    // limits spawns to one per frame.
                                    int check_die = new Random().Next(0, 50);
                                    if (check_die == 1)
                                    {
                                        temp_enemy = new Enemy();
                                        // Spawn X is half to one screen right of the centre; spawn
                                        // Y is 15 to 389 above the centre.
                                        temp_enemy.New_Enemy(between.X + (new Random().Next((int)width / 2, (int)width)), between.Y - 15 - new Random().Next(0, 375), "skeleton", total_players);
                                        temp_enemy.active = true;
                                        enemies.Add(temp_enemy);
                                        break;
                                    }
                                }
                            }
                        }
                        // Passing X 1800 locks the left edge at the screen's left, wakes the claws
                        // and sk_miniboss with movement 150 and plays the intro sound; miniboss
                        // keeps this to once.
                        if (between.X > 1800)
                        {
                            miniboss = true;
                            Min.X = between.X - width / 2;
                            foreach (Enemy e in enemies)
                            {
                                temp_enemy = e;
                                if (temp_enemy.type == "claw" || temp_enemy.type == "sk_miniboss")
                                {
                                    temp_enemy.active = true;
                                    temp_enemy.movement = 150;
                                }
                            }
                            sounds[10].Play();
                        }
                    }
                    // When the sk_miniboss dies, the bounds grow each frame: the bottom to 350,
                    // the top to -400, and the right edge to 3800 at 2 a frame.
                    if (minidead)
                    {
                        if (Max.Y < 350)
                        {
                            Max.Y += 0.5f;
                        }
                        if (Min.Y > -400)
                        {
                            Min.Y -= 0.5f;
                        }
                        if (Max.X < 3800)
                        {
                            Max.X += 2f;
                        }
                    }
                    break;
                // Level 4: five boss4 kills end it.
                case 4:
                    if (bossdead == 5)
                    {
                        next_level = true;
                    }
                    //cleanup
                    for (int i = 0; i < enemies.Count(); i++)
                    {
                        // Enemies left behind the left edge, or far below the bottom, die.
                        if (enemies[i].pos.X < Min.X - enemies[i].sprite_rectangle.Width || enemies[i].pos.Y > Max.Y + 200)
                        {
                            enemies[i].alive = false;
                            enemies[i].death = 0;
                        }
                    }
                    //miniboss
                    if (between.X > 3100 && Min.X < 3100 - (width / 2))
                    {
                        // Reaching X 3100 sets the left edge half a screen back, drops the broc
                        // miniboss and marks the phase. The step further down then creeps the edge
                        // to 3100 at 1.5 a frame.
                        Min.X = 3100 - (width / 2);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(3400, -400, "broc", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        miniboss = true;
                    }
                    // After broc dies, the left edge moves 2 a frame up to 3400 and the right edge
                    // opens to 5500.
                    if (minidead && Min.X < 3400)
                    {
                        Min.X += 2f;
                        Max.X = 5500;
                    }
                    // Max.X 5500 is set only after broc dies. At X 5100 the arena locks at 4700
                    // and five boss4 drop in, with staggered movement counters from 200 to 350.
                    if (Min.X<4700 && Max.X==5500 && between.X >= 5100)
                    {
                        Min.X = 4700;
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(4750, -400, "boss4", total_players);
                        temp_enemy.movement = 300;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(4950, -400, "boss4", total_players);
                        temp_enemy.movement = 200;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(5150, -400, "boss4", total_players);
                        temp_enemy.movement = 250;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(4850, -400, "boss4", total_players);
                        temp_enemy.movement = 350;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(5200, -400, "boss4", total_players);
                        temp_enemy.movement = 325;
                        enemies.Add(temp_enemy);
                    }
                    if (between.X > 3100 && Min.X< 3100)
                    {
                        Min.X += 1.5f;
                    }
                    // Bananas fall through the early part of the level, up to 1 + total_players at
                    // once.
                    if (between.X > Min.X + width / 2 && between.X < 2800)
                    {
                        int banana_count = 0;
                        for (int i = 0; i < enemies.Count(); i++)
                        {
                            if (enemies[i].type == "banana")
                            {
                                banana_count++;
                            }
                        }
                        if (banana_count < 1 + total_players)
                        {
                            Random r = new Random();
                            // The chance per frame is 1 in 20 or, failing that, 1 in 15: 1 -
                            // (19/20)(14/15), about 11 percent.
                            if (r.Next(0, 20) == 3 || r.Next(0, 15) == 10)
                            {
                                temp_enemy = new Enemy();
                                // Spawn X is 25 to 774 right of the screen's left edge, at Y -400.
                                temp_enemy.New_Enemy(between.X - width / 2 + new Random().Next(25, 775), -400, "banana", total_players);
                                temp_enemy.active = true;
                                enemies.Add(temp_enemy);
                            }
                        }
                    }
                    break;
                // Level 5 runs leftward; one snake and one snake2 kill end it.
                case 5:
                    if (bossdead == 2)
                    {
                        next_level = true;
                    }
                    // Here miniboss is first set by the clouds. Once the enemy list is empty, two
                    // dragons arrive and minidead opens the way on.
                    if (miniboss && enemies.Count() == 0 && !minidead)
                    {
                        minidead = true;// this miniboss is a set of single dragons
                        temp_enemy = new Enemy();
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-4000, 184, "dragon", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-4600, 184, "dragon", total_players);
                        temp_enemy.reverse = SpriteEffects.FlipHorizontally;
                        enemies.Add(temp_enemy);
                    }
                    // At X -5600 the right edge closes at -5200 and both snakes appear; the
                    // equality guard keeps this to once.
                    if (between.X <= -5600 && Max.X!=-5200)
                    {
                        miniboss = true;
                        sounds[17].Play();
                        Max.X = -5200;
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-6100, 570, "snake", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-5400, 350, "snake2", total_players);
                        enemies.Add(temp_enemy);
                    }
                    // While the snake arena is set, the top bound moves down 5 a frame to 300.
                    if (Max.X == -5200)
                    {
                        if (Min.Y < 300)
                        {
                            Min.Y += 5;
                        }
                    }
                    // After the dragons spawn, the left edge opens 4 a frame to -6000 and the
                    // bottom drops 4 a frame to 700.
                    if (minidead)
                    {
                        if (Min.X > -6000)
                        {
                            Min.X -= 4;
                        }
                        if (Max.Y < 700)
                        {
                            Max.Y += 4;
                        }
                    }
                    // At X -3000 one active cloud and four more ahead are placed, with the laugh
                    // sound.
                    if (between.X <= -3000 && !miniboss)
                    {
                        miniboss = true;
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-2500, -75, "cloud", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        sounds[11].Play();

                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-3300, -500, "cloud", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-3400, 300, "cloud", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-3500, -200, "cloud", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(-3600, 100, "cloud", total_players);
                        enemies.Add(temp_enemy);
                    }
                    // At X -3600 the right edge closes behind the party at -3200.
                    if (between.X <= -3600 && Max.X > -3200)
                    {
                        Max.X = -3200;
                    }
                    break;
                // Level 6 climbs upward, toward more negative Y; boss6's death ends it.
                case 6:
                    for (int i = 0; i < enemies.Count(); i++)
                    {
                        // Enemies below the bottom bound, or 300 left of Min.X, die.
                        if (enemies[i].pos.Y > Max.Y || enemies[i].pos.X < Min.X - 300)
                        {
                            enemies[i].alive = false;
                            enemies[i].death = 0;
                        }
                    }
                    // Once the summit is locked and clear, boss6 and two hands spawn; boss_trigger
                    // keeps this to once.
                    if (Min.X == 1200 && enemies.Count() == 0 && !boss_trigger)
                    {
                        boss_trigger = true;
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1528, -1600, "boss6", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1400, -1600, "hand", total_players);
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(1700, -1600, "hand", total_players);
                        enemies.Add(temp_enemy);
                    }

                    // At the summit the left edge locks at 1200 and the last two grounds added by
                    // Level_Setup are removed, opening the way to the boss.
                    if (between.X>=1600 && between.Y<=-1075 && Min.X<1200)
                    {
                        sounds[11].Play();
                        Min.X = 1200;
                        grounds.Remove(grounds[grounds.Count()-1]);
                        grounds.Remove(grounds[grounds.Count() - 1]);
                    }
                    // The bottom then rises 3 a frame to -1075.
                    if(Min.X==1200 && Max.Y>-1075)
                    {
                        Max.Y -= 3;
                    }
                    // Each height milestone raises the bottom so players cannot fall back: to -100
                    // after Y -268, -500 after -600, and -933 after -1093.
                    if (between.Y <= -268 )
                    {
                        if (Max.Y > -100)
                        {
                            Max.Y -= 3f;
                        }
                    }
                    if (between.Y <= -1093)
                    {
                        if (Max.Y > -933)
                        {
                            Max.Y -= 3;
                        }
                    }
                    // At Y -1093 two rows of boxes and a dragon spawn; minidead keeps this to
                    // once.
                    if (between.Y <= -1093)
                    {
                        if (!minidead)
                        {
                            minidead = true;
                            //adds great wall of crates here
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1370, -1380, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(645, -1208, "dragon", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1370, -1260, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1470, -1380, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1470, -1260, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1570, -1380, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1570, -1260, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1670, -1380, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1670, -1260, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1770, -1380, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1770, -1260, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1870, -1380, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1870, -1260, "box", total_players);
                            enemies.Add(temp_enemy);
                        }
                    }
                    // At Y -600 two clouds and a row of boxes spawn; miniboss keeps this to once.
                    if (between.Y <= -600)
                    {
                        if (!miniboss)
                        {
                            miniboss = true;
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(0, -700, "cloud", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(400, -650, "cloud", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(400, -849, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(600, -849, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(800, -849, "box", total_players);
                            enemies.Add(temp_enemy);
                            temp_enemy = new Enemy();
                            temp_enemy.New_Enemy(1000, -849, "box", total_players);
                            enemies.Add(temp_enemy);

                        }
                        if (Max.Y > -500)
                        {
                            Max.Y -= 3f;
                        }
                    }
                    break;
                // Level 7: a turtle, then claws and an sk_miniboss on a scrolling stage; it ends
                // when no sk_miniboss remains.
                case 7:
                    for (int i = 0; i < enemies.Count(); i++)
                    {
                        // Enemies a screen left of the centre or below Y 300 die, except claws and
                        // the sk_miniboss.
                        if ((enemies[i].pos.X < between.X - width || enemies[i].pos.Y > 300) && enemies[i].type != "claw" && enemies[i].type != "sk_miniboss")
                        {
                            enemies[i].alive = false;
                            enemies[i].death = 0;
                        }
                    }
                    // Bass swim in from one screen right of the centre while the camera is in the
                    // middle of the level.
                    if (between.X > Min.X + width && between.X < Max.X - (width*2))
                    {
                        int bass_count = 0;
                        for (int i = 0; i < enemies.Count(); i++)
                        {
                            if (enemies[i].type == "bass")
                            {
                                bass_count++;
                            }
                        }
                        // At most total_players bass exist at once, with a 4 percent chance per
                        // frame (0 to 3 out of 0 to 99).
                        if (bass_count < total_players)
                        {
                            Random r = new Random();
                            int spawn_num = r.Next(0, 100);
                            if (spawn_num <= 3)
                            {
                                temp_enemy = new Enemy();
                                spawn_num = r.Next(0, 200);
                                // Spawn Y is -230 to -31.
                                temp_enemy.New_Enemy(between.X + width, -230 + spawn_num, "bass", total_players);
                                temp_enemy.active = true;
                                enemies.Add(temp_enemy);
                            }
                        }
                    }
                    // At X 3600 the left edge locks at 3200, and the turtle spawns with a coral
                    // platform added last to grounds.
                    if (between.X > 3600 && !miniboss)
                    {
                        Min.X = 3200;
                        miniboss = true;
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(4000, -4, "turtle", total_players);
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_Ground = new Ground();
                        temp_Ground.NewGround(3975f, -13f, "coral", 5f, 1f);
                        grounds.Add(temp_Ground);
                    }
                    // The coral, last in grounds, follows whichever enemy is last in the list, 22
                    // pixels to its left and with the same facing.
                    if (miniboss && enemies.Count()>0 && !minidead)
                    {
                        grounds[grounds.Count() - 1].reverse = enemies[enemies.Count() - 1].reverse;
                        grounds[grounds.Count() - 1].pos.X = enemies[enemies.Count() - 1].pos.X - 22;
                    }
                    // Once no enemies remain, the coral is removed and two passive claws and a
                    // passive sk_miniboss arrive.
                    if (miniboss && !minidead  && enemies.Count()==0)
                    {
                        sounds[10].Play();
                        grounds.Remove(grounds[grounds.Count() - 1]);
                        minidead = true;
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2925, -130, "claw", total_players);                        
                        temp_enemy.passive = true;                        
                        temp_enemy.reverse = SpriteEffects.FlipHorizontally;
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2725, -350, "sk_miniboss", total_players);
                        temp_enemy.active = true;
                        temp_enemy.passive = true;
                        temp_enemy.reverse = SpriteEffects.FlipHorizontally;
                        // Its life is multiplied by 20.
                        temp_enemy.life = temp_enemy.life * 20; // this gets a boost to appear at such a low level
                        enemies.Add(temp_enemy);
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(2925, -110, "claw", total_players);
                        temp_enemy.movement = 30;
                        temp_enemy.passive = true;
                        temp_enemy.reverse = SpriteEffects.FlipHorizontally;
                        temp_enemy.active = true;
                        enemies.Add(temp_enemy);
                    }
                    // The stage then scrolls 0.5 a frame until Max.X reaches 7000, carrying every
                    // enemy along.
                    if (minidead)
                    {
                        if (Max.X < 7000)
                        {
                            Max.X += .5f;
                            Min.X += .5f;
                            for (int i = 0; i < enemies.Count(); i++)
                            {
                                enemies[i].pos.X += .5f;
                                if (enemies[i].type == "claw")
                                {
                                    // Claws within 250, and the sk_miniboss within 350, of the
                                    // left edge's offset get an extra 0.5 a frame.
                                    if (enemies[i].pos.X < Min.X - enemies[i].sprite_rectangle.Width + 250)
                                    {
                                        enemies[i].pos.X += .5f;
                                    }
                                }
                                if (enemies[i].type == "sk_miniboss")
                                {
                                    if (enemies[i].pos.X < Min.X - enemies[i].sprite_rectangle.Width + 350)
                                    {
                                        enemies[i].pos.X += .5f;
                                    }
                                }
                            }
                        }
                    }
                    // Once Max.X has passed 4000, skeletons drop in at 4 percent a frame up to
                    // total_players, and losing the last sk_miniboss ends the level.
                    if (minidead && Max.X > 4000)
                    {
                        int skeleton_count = 0;
                        int sknght_count = 0;
                        for (int i = 0; i < enemies.Count(); i++)
                        {
                            if (enemies[i].type == "skeleton")
                            {
                                skeleton_count++;
                            }
                            if(enemies[i].type=="sk_miniboss")
                            {
                                sknght_count++;
                            }
                        }
                        if (skeleton_count < total_players)
                        {
                            Random r = new Random();
                            int spawn_num = r.Next(0, 100);
                            if (spawn_num <= 3)
                            {
                                temp_enemy = new Enemy();
                                spawn_num = r.Next(0, 200);
                                temp_enemy.New_Enemy(between.X + spawn_num, -400, "skeleton", total_players);
                                temp_enemy.active = true;
                                enemies.Add(temp_enemy);
                            }
                        }
                        if (sknght_count == 0)
                        {
                            next_level = true;
                        }
                    }
                    break;
                // Level 8: the bigreaper's death brings the reaper and a sand floor; the four
                // starting grounds stop, sink and give way to the sand.
                case 8:
                    if (minidead && !miniboss)
                    {
                        temp_enemy = new Enemy();
                        temp_enemy.New_Enemy(new_pos.X + 85, new_pos.Y + 179, "reaper", total_players);
                        enemies.Add(temp_enemy);
                        temp_Ground = new Ground();
                        temp_Ground.NewGround(-200f, 150f, "sand", 4f, 1f);
                        temp_Ground.reverse = SpriteEffects.FlipHorizontally;
                        grounds.Add(temp_Ground);
                        miniboss = true;
                        // Grounds 0 to 3 are the four built by Level_Setup; index 4 is the sand
                        // added here.
                        grounds[0].moving = false;
                        grounds[1].moving = false;
                        grounds[2].moving = false;
                        grounds[3].moving = false;
                    }
                    // The sand rises 1 a frame to Y 100.
                    if (minidead && grounds[4].pos.Y > 100)
                    {
                        grounds[4].pos.Y -= 1;
                    }
                    // The old grounds sink 1 a frame until ground 2 reaches Y 500.
                    if (minidead && grounds[2].pos.Y < 500)
                    {
                        grounds[0].pos.Y += 1;
                        grounds[1].pos.Y += 1;
                        grounds[2].pos.Y += 1;
                        grounds[3].pos.Y += 1;
                    }

                    // With only the reaper left, its life picks the background offset: 400-499 and
                    // 200-299 give 1, 300-399 and 100-199 give 2, 1-99 gives 3, and 0 or less
                    // gives 4, which starts the credits. For example, life 250 selects background
                    // index 8.
                    if (minidead && miniboss)
                    {
                        if (enemies.Count() == 1)
                        {
                            if (enemies[0].life >= 400 && enemies[0].life < 500)
                            {
                                back_num = 1;
                            }
                            if (enemies[0].life >= 300 && enemies[0].life < 400)
                            {
                                back_num = 2;
                            }
                            if (enemies[0].life >= 200 && enemies[0].life < 300)
                            {
                                back_num = 1;
                            }
                            if (enemies[0].life >= 100 && enemies[0].life < 200)
                            {
                                back_num = 2;
                            }
                            if (enemies[0].life > 0 && enemies[0].life < 100)
                            {
                                back_num = 3;
                            }
                            if (enemies[0].life <= 0)
                            {
                                back_num = 4;
                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Builds the current level from scratch. It clears every list and phase flag, resets
        /// joined players, places all slots at X 0, 50, 100 and 150 with Y 0, centres the camera on
        /// slot 0, then sets bounds, music, grounds and enemies by level. It reads total_players,
        /// so cameraSetup must run first.
        /// </summary>
        public void Level_Setup()
        {
            //resetting variables
            bossdead = 0;
            // Phase flags and lists are cleared, so a continue replays the level from its start.
            minidead = false;
            miniboss = false;
            boss_trigger = false;
            gun_trigger = false;
            enemies.Clear();
            bullet.Clear();
            grounds.Clear();
            scrolls.Clear();
            back_num = 0;
            // ResetMe runs only for joined slots, but every slot is repositioned and its
            // checkpoint set to the new spot.
            for (int i = 0; i < splayers.Length; i++)
            {
                if (splayers[i].alive)
                {
                    splayers[i].ResetMe();
                }
                splayers[i].pos.X = i*50;
                splayers[i].pos.Y = 0;
                splayers[i].checkpoint = splayers[i].pos;
            }
            // The camera and its target start together, so the first frame does not pan.
            between = splayers[0].pos;
            new_between = splayers[0].pos;
            next_level = false;

            // temp and e are replaced before each add, so every list entry is a separate object.
            Ground temp = new Ground();
            Enemy e = new Enemy();

            switch (level)
            {
                // Level 8: four small grounds stacked upward, and the bigreaper below.
                case 8:
                    Min.X = -200;
                    Min.Y = -1200;
                    Max.Y = 150;
                    Max.X = 1200;

                    //music
                    MediaPlayer.Stop();
                    MediaPlayer.Play(songs[3]);
                    MediaPlayer.IsRepeating = true;

                    // Their order matters: the level-8 script addresses these four as grounds 0 to
                    // 3.
                    temp.NewGround(-100f, 100f, "spaceX", 1, 1);
                    temp.reverse = SpriteEffects.FlipHorizontally;
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-50f, 50f, "spaceX2", 1, 1);
                    grounds.Add(temp);

                    temp = new Ground();
                    temp.NewGround(-50f, 0f, "spaceX", 1, 1);
                    temp.reverse = SpriteEffects.FlipHorizontally;
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-100f, -50f, "spaceX2", 1, 1);
                    grounds.Add(temp);

                    e = new Enemy();
                    e.New_Enemy(-200, 400, "bigreaper", total_players);
                    enemies.Add(e);
                    break;
                // Level 7 is long and low. Grounds past X 4000 lie beyond the starting Max.X until
                // the level-7 script scrolls the bounds.
                case 7:
                    //music
                    MediaPlayer.Stop();
                    MediaPlayer.Play(songs[0]);
                    MediaPlayer.IsRepeating = true;

                    Min.X = -200;
                    Min.Y = -250;
                    Max.Y = 150;
                    Max.X = 4000;

                    temp = new Ground();
                    temp.NewGround(260, 91, "coral", 4.0f, 1.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(240, 94, "coral", 6.0f, 1.0f);
                    temp.reverse = SpriteEffects.FlipHorizontally;
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(200, 97, "coral", 10.0f, 1.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-200, 100, "sand", 4.0f, 1.0f);
                    grounds.Add(temp);

                    e = new Enemy();
                    e.New_Enemy(600, -300, "octopus", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(820, -300, "octopus", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(900, 55, "coral", 3.0f, 5.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1045, 10, "coral", 3.0f, 10.0f);
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(1100, -300, "octopus", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(1300, -100, "coral", 10.0f, 2.0f);
                    temp.reverse = SpriteEffects.FlipHorizontally;
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(1700, -400, "octopus", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(1550, 100, "sand", 1.0f, 1.0f);
                    temp.reverse = SpriteEffects.FlipHorizontally;
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(1600, 0, "octopus", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(2100, 100, "sand", 1.0f, 1.0f);
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(2300, -400, "octopus", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(2450, 50, "coral", 2.0f, 1.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2650, 75, "coral", 2.0f, 1.0f);
                    temp.reverse = SpriteEffects.FlipHorizontally;
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2775, 25, "coral", 2.0f, 1.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2900, 0, "coral", 2.0f, 1.0f);
                    temp.reverse = SpriteEffects.FlipHorizontally;
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3100, 50, "coral", 21.0f, 1.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(4250, 100, "sand", 7.0f, 1.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(5150, 55, "coral", 3.0f, 5.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(5295, 10, "coral", 3.0f, 10.0f);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(5550, -100, "coral", 10.0f, 2.0f);
                    temp.reverse = SpriteEffects.FlipHorizontally;
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(6000, 55, "coral", 3.0f, 5.0f);
                    grounds.Add(temp);

                    break;
                // Level 6 climbs from Y 100 to about -1380. The last two grounds are removed by
                // the script at the summit.
                case 6:
                    //music
                    MediaPlayer.Stop();
                    MediaPlayer.Play(songs[0]);
                    MediaPlayer.IsRepeating = true;
                    temp_maxY = Max.Y;


                    Min.X = -200;
                    Min.Y = -2000;
                    Max.Y = 150;
                    Max.X = 2000;

                    temp = new Ground();
                    temp.NewGround(-100, 18, "pillar", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-200, 100, "stone", 12, 3);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(300, -220, "platformY", 1, 1);
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(750, -90, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(50, -500, "box", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(0, -235, "stone", 8, 2);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(600, -235, "stone", 8, 2);
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(620, -353, "dragon", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(920, -235, "platformX", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1550, -400, "platformY", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1250, -600, "platformY2", 1, 1);
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(1600, -800, "cloud", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(1000, -600, "stone", 6, 2);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(750, -600, "stone", 6, 2);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(500, -600, "stone", 6, 2);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(250, -600, "stone", 6, 2);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-50, -820, "platformY", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-72, -860, "stone", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-50, -920, "stone", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-22, -980, "stone", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(0, -1040, "stone", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(99, -1060, "stone", 12, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(495, -1090, "stone", 12, 3);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(891, -1120, "stone", 34, 5);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1304, -1380, "stone", 1, 12);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1337, -1215, "stone", 21, 1);
                    grounds.Add(temp);
                    break;
                // Level 5 starts at X 0 and runs left; the numbered trailing comments give each
                // ground's index.
                case 5:
                    //music
                    MediaPlayer.Stop();
                    MediaPlayer.Play(songs[0]);
                    MediaPlayer.IsRepeating = true;
                    Min.X = -4000;
                    Min.Y = -275;
                    Max.Y = 150;
                    Max.X = 400;

                    e = new Enemy();
                    e.New_Enemy(-1000, -400, "cloud", total_players);    //0
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(-1600, -400, "cloud", total_players);    //1
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(-2200, -300, "cloud", total_players);    //2
                    enemies.Add(e);

                    temp = new Ground();
                    temp.NewGround(-100, 100, "grass", 3, 1);    //0
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-700, 100, "platformX", 1, 1);    //1
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-1000, -100, "platformY", 1, 1);    //2
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-1600, -100, "platformX", 1, 1);    //3
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-1600, 100, "platformX2", 1, 1);    //4
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-1900, -100, "platformY", 1, 1);    //5
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-2300, -100, "platformY2", 1, 1);    //6
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-2780, -100, "platformY", 1, 1);    //7
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-3400, -100, "platformX", 1, 1);    //8
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-3400, -50, "platformX2", 1, 1);    //9
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-3400, 0, "platformX", 1, 1);    //10
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-3400, 50, "platformX2", 1, 1);    //11
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-4000, 100, "grass", 3, 1);    //12
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-4400, -500, "grass", 1, 4);    //13
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-3800, 150, "grass", 2, 3);    //14
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-4400, 300, "grass", 5, 1);    //15
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-5000, 300, "grass", 3, 1);    //16
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-5000, 350, "grass", 1, 5);    //17
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-6400, 300, "grass", 6, 1);    //18
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-5400, 100, "grass", 1, 4);    //19
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-6400, 600, "grass", 8, 1);    //20
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(-3900, -16f, "dragon", total_players);
                    e.reverse = SpriteEffects.FlipHorizontally;
                    enemies.Add(e);
                    break;
                // Level 4: fruit enemies over brick and rainbow grounds; its bosses come from the
                // script.
                case 4:
                    //music
                    MediaPlayer.Stop();
                    MediaPlayer.Play(songs[1]);
                    MediaPlayer.IsRepeating = true;

                    Min.X = -200;
                    Min.Y = -275;
                    Max.Y = 150;
                    Max.X = 4000;



                    e = new Enemy();
                    e.New_Enemy(2000, -400, "tomato", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(500, -400, "tomato", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(3000, -400, "tomato", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(900, -100, "strawberry", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(2200, -100, "strawberry", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(2800, -150, "strawberry", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(3050, -300, "strawberry", total_players);
                    enemies.Add(e);

                    temp = new Ground();
                    temp.NewGround(100f, 0f, "rainbow", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-200f, 66f, "yellow brick", 21, 5);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(600f, 66f, "yellow brick", 21, 5);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1450f, 66f, "yellow brick", 3, 5);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1700f, 66f, "yellow brick", 21, 5);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1000f, -54f, "yellow brick", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1033f, 6f, "yellow brick", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1066f, -69f, "yellow brick", 20, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2450f, 51f, "yellow brick", 3, 7);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2600f, 36f, "yellow brick", 3, 8);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2750f, 11f, "yellow brick", 9, 9);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2100f, 0f, "rainbow", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3200f, 66f, "rainbow", 9, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3273f, 0f, "rainbow", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3273f, -66f, "rainbow", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3273f, -132f, "rainbow", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3711f, -66f, "rainbow", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3711f, 0f, "rainbow", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3711f, -132f, "rainbow", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(4033f, 66f, "yellow brick", 9, 5);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(4200f, -144f, "yellow brick", 1, 10);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(4300f, -144f, "yellow brick", 1, 10);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(4233f, 6f, "yellow brick", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(4267f, -60f, "yellow brick", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(4233f, -126f, "yellow brick", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(4500f, 66f, "yellow brick", 32, 5); 
                    grounds.Add(temp);

                    e = new Enemy();
                    e.New_Enemy(4700, -400, "tomato", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(5200, -50, "strawberry", total_players);
                    enemies.Add(e);

                    temp = new Ground();
                    temp.NewGround(4900f, 6f, "yellow brick", 3, 4);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(5200f, 6f, "yellow brick", 3, 4);
                    grounds.Add(temp);


                    break;
                // Level 3 starts in treetops over rows of boxes and mermaids; the stacked trees at
                // X 1600 lead down to the lower boss area.
                case 3:
                    Min.X = -200;
                    Min.Y = -275;
                    Max.Y = 150;
                    Max.X = 2400;

                    //music
                    MediaPlayer.Stop();
                    MediaPlayer.Play(songs[0]);
                    MediaPlayer.IsRepeating = true;

                    temp = new Ground();
                    temp.NewGround(0f, 35f, "tree", 2, 1);    //0
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(800f, -65f, "tree", 2, 1);    //1
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(400f, 0f, "tree", 4, 1);     //2
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1330f, -10f, "plank", 1, 3);     //3
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1297f, 35f, "plank", 1, 1);     //4
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1400f, 0f, "tree", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-200f, 100f, "tree", 12, 1);
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(475, 20, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(675, 20, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(875, 20, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(1075, 20, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(870, -35, "mermaid", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(1075, -40, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(1475, 20, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(1875, 20, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(2075, 20, "box", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(1550, 65, "mermaid", total_players);
                    enemies.Add(e);

                    temp = new Ground();
                    temp.NewGround(1955, 70, "plank", 2, 2);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1600, 200, "tree", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1600, 300, "tree", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1600, 400, "tree", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1600, 500, "tree", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1600, 600, "tree", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1600, 700, "grass", 5, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2630, 650, "plank", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2730, 600, "plank", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2830, 550, "plank", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2930, 500, "plank", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3130, 700, "plank", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3230, 650, "plank", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3330, 600, "plank", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3430, 700, "plank", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3590, 700, "grass", 1, 1);
                    grounds.Add(temp);
                    break;
                // Level 2 climbs a tower of planks, then runs left along stone; the floater waits
                // above for the script to wake it.
                case 2:
                    Min.X = -200;
                    Min.Y = -626;
                    Max.Y = 150;
                    Max.X = 600;

                    //music
                    MediaPlayer.Stop();
                    MediaPlayer.Play(songs[0]);
                    MediaPlayer.IsRepeating = true;

                    temp = new Ground();
                    temp.NewGround(-200, 1, "pillar", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(500, 1, "pillar", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-200, 100, "stone", 25, 2);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-35, 40, "stone", 15, 4);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-35, -59, "pillar", 5, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(35, -109, "pillar2", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(134, -159, "pillar2", 2, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-200, -200, "plank", 9, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(367, -200, "plank", 5, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(133, -250, "plank", 6, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-133, -300, "plank", 8, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(314, -300, "plank", 6, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(100, -350, "plank", 7, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-100, -400, "plank", 6, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(380, -400, "plank", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-534, -300, "pillar", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-633, -233, "stone", 12, 3);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-1066, -300, "pillar", 4, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-1066, -233, "stone", 12, 3);
                    grounds.Add(temp);
                    // Placed above the climb; it stays dormant until the level-2 script activates
                    // it.
                    e = new Enemy();
                    e.New_Enemy(200, -730, "floater", total_players);
                    enemies.Add(e);
                    temp = new Ground();
                    temp.NewGround(-2000, -233, "stone", 25, 3);
                    grounds.Add(temp);
                    e = new Enemy();
                    e.New_Enemy(-850, -268, "mermaid", total_players);
                    e.reverse = SpriteEffects.FlipHorizontally;
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(-350, -335, "mermaid", total_players);
                    e.reverse = SpriteEffects.FlipHorizontally;
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(-1030, -335, "mermaid", total_players);
                    e.reverse = SpriteEffects.FlipHorizontally;
                    enemies.Add(e);
                    break;
                // Level 1: claws and the sk_miniboss wait until the script wakes them, and dragons
                // and mermaids guard the later stretch.
                case 1:
                    Min.X = -200;
                    Min.Y = -275;
                    Max.Y = 150;
                    Max.X = 2400;

                    //music
                    MediaPlayer.Stop();
                    MediaPlayer.Play(songs[0]);
                    MediaPlayer.IsRepeating = true;

                    //miniboss
                    e = new Enemy();
                    // Only the sk_miniboss's death sets minidead, which opens the route to the
                    // bosses.
                    e.New_Enemy(2220, -80, "claw", total_players);
                    enemies.Add(e);
                    //boss
                    e = new Enemy();
                    e.New_Enemy(2150, -300, "sk_miniboss", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(2300, -50, "claw", total_players);
                    enemies.Add(e);
                    //minibonus
                    e = new Enemy();
                    e.New_Enemy(2725, 65, "mermaid", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(2525, 265, "mermaid", total_players);
                    enemies.Add(e);
                    //bonus
                    e = new Enemy();
                    e.New_Enemy(3450, 184, "dragon", total_players);
                    enemies.Add(e);
                    e = new Enemy();
                    e.New_Enemy(750, -16, "dragon", total_players);
                    enemies.Add(e);
                    //end enemies
                    temp = new Ground();
                    temp.NewGround(-200, -200, "crate", 1, 3);//0
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-50, 62, "grass_cliff", 1, 1);
                    grounds.Add(temp);//1
                    temp = new Ground();
                    temp.NewGround(600, 62, "grass_cliff", 2, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1200, 62, "grass_cliff", 6, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(1404, 24, "grass_cliff", 3, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(-200, 100, "grass", 12, 1);//5
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2350, 150, "big_cliff", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2725, 100, "big_cliff", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2200, 100, "crate", 1, 4);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3100, 250, "crate", 1, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(2350, 300, "grass", 5, 1);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3700, 50, "crate", 1, 3);
                    grounds.Add(temp);
                    temp = new Ground();
                    temp.NewGround(3400, 300, "grass", 2, 1);
                    grounds.Add(temp);
                    break;

            }

        }

        /// <summary>
        /// Drops a weapon pickup from 400 above the camera centre; Update then lowers it 2 pixels a
        /// frame until it is shot or falls past the bottom.
        /// </summary>
        public void Spawn_Gun()
        {
            gun_trigger = true;
            gun.X = between.X;
            gun.Y = between.Y - 400;
        }

    }
}
