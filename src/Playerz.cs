/*
 * Playerz holds one player's state and advances it one call at a time. MoveMe applies a horizontal
 * step, counts down timers, drives the jump arc and picks sprite frames, or plays a
 * knockback-and-fall sequence while dead is nonzero. Jump and JumpStop only set jump state that
 * MoveMe then acts on, and newgun and ShootMe set the weapon and the cooldown that MoveMe counts
 * down. ResetMe returns the player to the checkpoint stored by New_Player, and only ResetMe reads
 * the bonus fields, so bonus changes take effect at the next reset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Media;
namespace Contra_4_Player
{
    class Playerz
    {
        public PlayerIndex myIndex = PlayerIndex.One;
        public Color myColor;
        public Texture2D myPic;
        public int which;
        public int levels;
        public int level_menu;
        public int bonus_speed;
        public int bonus_damage;
        public int bonus_jump;

        public Vector2 pos;
        public Vector2 shoot;
        public Rectangle sprite_rectangle;
        public Vector2 sprite_vector;
        public Vector2 checkpoint;
        /// <summary>
        /// newgun sets this to normal or to one of the type strings Bullets.NewBullet switches on.
        /// </summary>
        public string gun;
        /// <summary>
        /// MoveMe picks different run and standing frames for upangle and downangle; ResetMe clears
        /// it to empty, which selects the default frames.
        /// </summary>
        public string gun_direction;
        public SpriteEffects reverse = SpriteEffects.None;
        /// <summary>
        /// Cooldown length that ShootMe copies into attack_time; MoveMe lowers attack_time by one
        /// per active call, down to zero.
        /// </summary>
        public int reload;
        public int attack_time;
        public int running;
        public int jump_time;
        public int jump_direction;
        /// <summary>
        /// Zero while active. Once it is nonzero, MoveMe runs the death sequence instead and counts
        /// it up, stopping at 199.
        /// </summary>
        public int dead;
        public int invulnerable;
        public int camera;
        public float jump_max;
        public float speed;
        public float jump_distance;
        /// <summary>
        /// Jump sets this to jump_max, and MoveMe lowers it by one per call to a floor of -3 and
        /// uses it to choose rise and fall speeds.
        /// </summary>
        public float begin_jump;
        public bool Y_Pressed = false;
        public bool up_press = false;
        public bool down_press = false;
        public bool jumping = false;
        public bool land = false;
        public bool A_Pressed = false;
        public bool check_up = false;
        public bool alive = true;
        public bool check_down = false;
        public bool check_passive = false;

        /// <summary>
        /// The bonuses are zeroed before ResetMe because ResetMe derives jump_max and speed from
        /// them. checkpoint is still (0,0) here, so the player starts at the origin until
        /// New_Player is called.
        /// </summary>
        public Playerz()
        {
            which = 0;
            levels = 0;
            level_menu = 1;
            bonus_speed = 0;
            bonus_damage = 0;
            bonus_jump = 0;
            ResetMe();

        }
        /// <summary>
        /// Restores a live player holding normal at checkpoint, with coordinates truncated to whole
        /// numbers (12.7 becomes 12). jump_max = 30 + 4 * bonus_jump and speed = 2 + 0.2 *
        /// bonus_speed, so bonus_jump 2 gives 38 and bonus_speed 3 gives 2.6. It leaves jumping,
        /// the aim flags and the bonuses unchanged.
        /// </summary>
        public void ResetMe()
        {
            level_menu = 1;
            invulnerable = 200;
            dead = 0;
            alive = true;
            gun = "normal";
            reload = 15;
            attack_time = 0;
            jump_max = 30 + 4 * bonus_jump;
            running = 0;
            pos = checkpoint;
            pos.X = (int)pos.X;
            pos.Y = (int)pos.Y;
            shoot.X = 0.0f;
            shoot.Y = 0.0f;
            speed = 2 + bonus_speed * 0.2f;
            jump_distance = 90;
            sprite_rectangle = new Rectangle(0, 0, 23, 45);
            sprite_vector = new Vector2(0, 0);
            begin_jump = 0;
            jump_direction = 2;
            gun_direction = "";
            land = true;


        }
        /// <summary>
        /// Numbers outside 1 to 8 leave gun and reload unchanged, but attack_time is still cleared,
        /// so no cooldown remains.
        /// </summary>
        public void newgun(int newgun)
        {
            attack_time = 0;
            switch (newgun)
            {
                case 1:
                    gun = "normal";
                    reload = 15;
                    break;
                case 2:
                    gun = "spread";
                    reload = 60;
                    break;
                case 3:
                    gun = "big";
                    reload = 30;
                    break;
                case 4:
                    gun = "laser";
                    reload = 6;
                    break;
                case 5:
                    gun = "rocket";
                    reload = 25;
                    break;
                case 8:
                    gun = "bite";
                    reload = 10;
                    break;
                case 7:
                    gun = "rapid";
                    reload = 10;
                    break;
                case 6:
                    gun = "machinegun";
                    reload = 6;
                    break;

            }
        }
        /// <summary>
        /// Starts the cooldown: with reload 15, MoveMe brings attack_time back to 0 after 15 active
        /// calls.
        /// </summary>
        public void ShootMe()
        {
            attack_time = reload;
        }
        /// <summary>
        /// Stores the spawn point as checkpoint so that later ResetMe calls return here; camera is
        /// only stored.
        /// </summary>
        public void New_Player(float newx, float newy, int ncamera)
        {
            checkpoint.X = newx;
            checkpoint.Y = newy;
            pos.X = newx;
            pos.Y = newy;
            camera = ncamera;
        }
        /// <summary>
        /// Ignored while already jumping. Setting begin_jump to jump_max fixes the rise: with
        /// jump_max 30, MoveMe lifts the player 3 pixels for 20 calls and 1 pixel for 9 more, 69
        /// pixels in all, and then switches to falling.
        /// </summary>
        public void Jump()
        {
            if (!jumping)
            {
                check_up = false;
                check_down = false;
                check_passive = false;
                jumping = true;
                jump_time = 0;
                jump_direction = 1;
                begin_jump = jump_max;
            }
        }
        /// <summary>
        /// Cuts the rise short: the next MoveMe takes begin_jump to -1 and falls, while jumping
        /// stays true.
        /// </summary>
        public void JumpStop()
        {
            jump_direction = 2;
            begin_jump = 0;
        }
        /// <summary>
        /// newx is the horizontal step in pixels, added at the end, and its sign sets facing; newy
        /// is only stored in shoot.Y. Nothing happens while alive is false. Sprites are chosen in
        /// layers: run frame, then standing pose when newx is 0, then jump frame, each later layer
        /// overwriting the earlier ones.
        /// </summary>
        public void MoveMe(float newx, float newy, bool isRunning)
        {
            if (alive)
            {
                if (dead == 0)
                {
                    if (invulnerable > 0)
                    {
                        invulnerable--;
                    }
                    shoot.Y = newy;
                    if (attack_time > 0)
                    {
                        attack_time--;
                    }
                    if (isRunning)
                    {
                        check_up = false;
                        check_down = false;

                        // running rises by 1 per call and wraps to 0 after 50, giving five 10-call
                        // frames; the angled poses wrap at 31 instead, giving three frames.
                        running = running + 1;
                        if (running > 50)
                        {
                            running = 0;
                        }
                        switch (gun_direction)
                        {
                            case "upangle":
                                if (running > 30)
                                {
                                    running = 0;
                                }
                                if (running >= 0 && running <= 10)
                                {
                                    sprite_rectangle = new Rectangle(0, 49, 16, 35);
                                }
                                if (running > 10 && running <= 20)
                                {
                                    sprite_rectangle = new Rectangle(23, 49, 20, 35);
                                }
                                if (running > 20 && running <= 30)
                                {
                                    sprite_rectangle = new Rectangle(50, 49, 20, 35);
                                }

                                break;
                            case "downangle":
                                if (running > 30)
                                {
                                    running = 0;
                                }
                                if (running >= 0 && running <= 10)
                                {
                                    sprite_rectangle = new Rectangle(0, 88, 20, 34);
                                }
                                if (running > 10 && running <= 20)
                                {
                                    sprite_rectangle = new Rectangle(26, 88, 22, 34);
                                }
                                if (running > 20 && running <= 30)
                                {
                                    sprite_rectangle = new Rectangle(55, 90, 22, 32);
                                }
                                break;
                            default:
                                if (running >= 0 && running <= 10)
                                {
                                    sprite_rectangle = new Rectangle(0, 128, 20, 33);
                                }
                                if (running > 10 && running <= 20)
                                {
                                    sprite_rectangle = new Rectangle(24, 128, 18, 33);
                                }
                                if (running > 20 && running <= 30)
                                {
                                    sprite_rectangle = new Rectangle(45, 128, 20, 33);
                                }
                                if (running > 30 && running <= 40)
                                {
                                    sprite_rectangle = new Rectangle(72, 126, 20, 33);
                                }
                                if (running > 40 && running <= 50)
                                {
                                    sprite_rectangle = new Rectangle(96, 126, 17, 33);
                                }
                                break;

                        }






                    }
                    else
                    {
                        running = 0;
                    }
                    // Standing still selects a pose that overwrites the run frame. check_up or
                    // check_down is raised only while not jumping, and each angle clears the other
                    // flag; check_down is the flag that shrinks the hit box in Bullets.CheckKill.
                    if (newx == 0)
                    {
                        switch (gun_direction)
                        {
                            case "upangle":
                                sprite_rectangle = new Rectangle(58, 0, 13, 45);
                                check_down = false;
                                if (!check_up && !jumping)
                                {
                                    check_up = true;
                                }

                                break;
                            case "downangle":
                                check_up = false;
                                sprite_rectangle = new Rectangle(0, 168, 33, 16);
                                if (!check_down && !jumping)
                                {
                                    check_down = true;
                                }
                                break;
                            default:
                                sprite_rectangle = new Rectangle(0, 12, 23, 33);
                                break;
                        }
                    }
                    // A newx of 0 keeps the previous facing.
                    if (newx < 0)
                    {
                        reverse = SpriteEffects.FlipHorizontally;
                    }
                    else if (newx > 0)
                    {
                        reverse = SpriteEffects.None;
                    }

                    // Runs on every active call, jumping or not, so begin_jump settles at -3
                    // between jumps; reaching 0 while rising turns the jump into a fall.
                    if (begin_jump > -3)
                    {
                        begin_jump--;
                    }
                    if (begin_jump == 0 && jump_direction == 1)
                    {
                        jump_direction = 2;
                    }



                    // Falling moves 1 pixel per call while begin_jump is above -3 and 3 pixels
                    // after that, so from the peak at 0 the player drops 1, 1, 1 and then 3 each
                    // call. MoveMe never sets jumping to false while it is true; the else branch
                    // only zeroes jump_time.
                    if (jumping)
                    {
                        switch (jump_direction)
                        {
                            case 1:
                                if (begin_jump < 10)
                                {
                                    pos.Y -= 1.0f;
                                }
                                else
                                {
                                    pos.Y -= 3.0f;
                                }
                                break;
                            case 2:
                                if (begin_jump > -3)
                                {
                                    pos.Y += 1.0f;
                                }
                                else
                                {
                                    pos.Y += 3.0f;
                                }

                                break;
                        }
                        // jump_time runs from 1 to 40 and wraps, cycling four 10-call frames.
                        jump_time++;
                        if (jump_time > 40)
                        {
                            jump_time = 0;
                        }
                        if (jump_time >= 0 && jump_time <= 10)
                        {
                            sprite_rectangle = new Rectangle(38, 165, 19, 19);
                        }
                        if (jump_time > 10 && jump_time <= 20)
                        {
                            sprite_rectangle = new Rectangle(61, 165, 15, 19);
                        }
                        if (jump_time > 20 && jump_time <= 30)
                        {
                            sprite_rectangle = new Rectangle(80, 165, 19, 19);
                        }
                        if (jump_time > 30 && jump_time <= 40)
                        {
                            sprite_rectangle = new Rectangle(104, 165, 15, 19);
                        }
                    }
                    else
                    {
                        jumping = false;
                        jump_time = 0;
                    }
                    pos.X += newx;
                }
                else
                {
                    // While dead, dead counts up to 199. For calls 1 to 9 the player is pushed
                    // against its facing at half speed and lifted 1.6 pixels per call; speed 2
                    // moves it 1 pixel back each call. At dead 10 neither motion runs. After that,
                    // while land is false, the player drifts back at 0.35 * speed and falls 1
                    // pixel per call.
                    jump_direction = 2;
                    if (dead < 199)
                    {
                        dead++;
                    }
                    if (dead < 10)
                    {
                        sprite_rectangle = new Rectangle(100, 0, 23, 20);
                        if (reverse == SpriteEffects.None)
                        {
                            pos.X = pos.X - (speed * 0.5f);
                        }
                        else
                        {
                            pos.X = pos.X + (speed * 0.5f);
                        }
                        pos.Y = pos.Y - 1.6f;
                    }
                    if (dead > 10 && !land)
                    {
                        if (reverse == SpriteEffects.None)
                        {
                            pos.X = pos.X - (speed * 0.35f);
                        }
                        else
                        {
                            pos.X = pos.X + (speed * 0.35f);
                        }
                        pos.Y = pos.Y + 1;
                    }
                    // Once land is true, the 37 by 10 frame is set, and the width check stops it
                    // being recreated each call. During calls 1 to 9 it also overrides the 23 by
                    // 20 frame set just above.
                    if (land)
                    {
                        if (sprite_rectangle.Width != 37)
                        {
                            sprite_rectangle = new Rectangle(129, 0, 37, 10);
                        }
                    }
                }
            }
        }










    }
}
