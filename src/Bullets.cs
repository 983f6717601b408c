/*
 * Bullets holds one projectile's state: NewBullet sets it from a start point, an aim point and a
 * type string, then MoveMe advances it each call along a fixed unit direction and cycles sprite
 * frames for a few types. CheckHit and CheckKill test its box against an Enemy or a Playerz. The
 * type string drives both setup and animation, and MoveMe blanks it to an empty string once the
 * bullet leaves either bounding area. NewBullet overwrites every field, so an instance can be
 * reused.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Contra_4_Player
{
    class Bullets
    {
        public Rectangle sprite_rectangle;
        public Vector2 pos;
        public Vector2 target;
        public float speed;
        public float damage;
        public string type;
        public Color colorchange;
        public SpriteEffects reverse = SpriteEffects.None;
        /// <summary>
        /// Frame countdown for MoveMe's animated types; NewBullet sets it to 0 so the first MoveMe
        /// wraps it straight to the start of the cycle.
        /// </summary>
        public int movement;
        public int owner;

        /// <summary>
        /// NewBullet sets this true only for redblur, bubble, green, fireball, sk_shot, box_shot
        /// and rainbow, and false otherwise; Alter sets it true by switching to green.
        /// </summary>
        public bool evil;
        public Bullets()
        {

        }
        /// <summary>
        /// Defaults come first (speed 7, a 5 by 2 sprite rectangle, white, not evil), then the
        /// switch overrides them per type, so an unrecognised type keeps the defaults. Damage is 1
        /// plus 0.25 per bonus_damage point, then scaled by some types: bonus_damage 2 gives 1.5,
        /// and machinegun makes that 1.5 * 0.75 = 1.125.
        /// </summary>
        public void NewBullet(float x, float y, float tx, float ty, string newtype, SpriteEffects spr, int bonus_damage = 0, int nowner = -1)
        {
            owner = nowner;
            colorchange = Color.White;
            reverse = spr;
            movement = 0;
            damage = 1 + bonus_damage * 0.25f;
            pos.X = x;
            pos.Y = y;
            target.X = tx;
            target.Y = ty;
            // Subtracting the start turns the aim point into an offset, and normalising it makes
            // each MoveMe step exactly speed long whatever the aim distance: start (0,0) and aim
            // (30,40) give (0.6,0.8), so at speed 10 the bullet moves 6 and 8 pixels per call.
            target -= pos;
            target.Normalize();
            type = newtype;
            speed = 7;
            evil = false;
            sprite_rectangle = new Rectangle(0, 0, 5, 2);
            switch (type)
            {
                case "redblur":
                    speed = 10;
                    sprite_rectangle = new Rectangle(134, 0, 66, 22);
                    evil = true;
                    break;
                case "bubble":
                    speed = 3;
                    sprite_rectangle = new Rectangle(38, 0, 9, 8);
                    evil = true;
                    break;
                case "spread":
                    speed = 10;
                    break;
                case "machinegun":
                    speed = 15;
                    damage *= 0.75f;
                    break;
                case "rapid":
                    speed = 10;
                    break;
                case "green":
                    evil = true;
                    speed = 5;
                    sprite_rectangle = new Rectangle(5, 0, 5, 2);
                    break;

                case "fireball":
                    evil = true;
                    speed = 2;
                    sprite_rectangle = new Rectangle(0, 2, 10, 3);
                    break;
                case "sk_shot":
                    evil = true;
                    sprite_rectangle = new Rectangle(0, 9, 22, 5);
                    speed = 4;
                    break;
                case "box_shot":
                    evil = true;
                    sprite_rectangle = new Rectangle(24, 0, 10, 12);
                    speed = 2;
                    break;
                case "rainbow":
                    evil = true;
                    sprite_rectangle = new Rectangle(57, 0, 20, 25);
                    speed = 3;
                    break;
                case "air":
                    evil = false;
                    sprite_rectangle = new Rectangle(0, 26, 62, 23);
                    speed = 6;
                    break;

                case "big":
                    speed = 5;
                    damage *= 3;
                    break;
                case "laser":
                    speed = 11;
                    damage *= 0.85f;
                    sprite_rectangle = new Rectangle(66, 54, 20, 22);
                    break;
                case "bite":
                    speed = 15;
                    damage *= 0.2f;
                    break;
                case "rocket":
                    sprite_rectangle = new Rectangle(17, 71, 13, 4);
                    speed = 9;
                    damage *= 2;
                    break;


            }


        }
        /// <summary>
        /// Changes type in place and leaves position, direction and damage alone. Only green also
        /// updates evil, speed and sprite; any other string just replaces type, which also changes
        /// which MoveMe animation applies.
        /// </summary>
        public void Alter(string newt)
        {
            type = newt;
            switch (type)
            {
                case "green":
                    evil = true;
                    speed = 5;
                    sprite_rectangle = new Rectangle(5, 0, 5, 2);
                    break;
            }
        }
        /// <summary>
        /// Takes one step of speed along target, then tests two areas: a box centred on (betweenX,
        /// betweenY) reaching width2 and height2 each way, and a box from (x, y) spanning width by
        /// height. Leaving either one blanks type, which also skips the animation this call. With
        /// betweenX 500 and width2 400, pos.X must stay within 100 to 900.
        /// </summary>
        public void MoveMe(float width, float height, float x, float y, float betweenX, float betweenY, float width2, float height2)
        {
            pos += target * speed;
            if (pos.X > betweenX + width2 || pos.X < betweenX - width2 || pos.Y > betweenY + height2 || pos.Y < betweenY - height2)
            {
                type = "";
            }
            if (pos.X > x + width || pos.X < x || pos.Y > y + height || pos.Y < y)
            {
                type = "";
            }
            switch (type)
            {
                // Counts down from 10 to 1, with one frame set at 10 and the other at 5, so each
                // frame shows for five calls; sk_shot and bite follow the same pattern.
                case "fireball":
                    movement--;

                    if (movement <= 0)
                    { movement = 10; }
                    if (movement == 10)
                    { sprite_rectangle = new Rectangle(0, 2, 10, 3); }
                    if (movement == 5)
                    { sprite_rectangle = new Rectangle(0, 6, 10, 3);}


                    break;
                case "sk_shot":
                    movement--;

                    if (movement <= 0)
                    { movement = 10; }
                    if (movement == 10)
                    { sprite_rectangle = new Rectangle(0, 9, 22, 5); }
                    if (movement == 5)
                    { sprite_rectangle = new Rectangle(0, 17, 22, 5);}
                    break;
                case "big":
                    movement--;

                    // A 40-call cycle whose four frames switch at 40, 30, 20 and 10, so each frame
                    // shows for ten calls.
                    if (movement <= 0)
                    { movement = 40; }
                    if (movement == 10)
                    { sprite_rectangle = new Rectangle(0, 51, 13, 13); }
                    if (movement == 20)
                    { sprite_rectangle = new Rectangle(46, 51, 13, 13); }
                    if (movement == 30)
                    { sprite_rectangle = new Rectangle(31, 51, 13, 13); }
                    if (movement == 40)
                    { sprite_rectangle = new Rectangle(16, 51, 13, 13); }
                    break;
                case "bite":
                    movement--;

                    if (movement <= 0)
                    { movement = 10; }
                    if (movement == 10)
                    { sprite_rectangle = new Rectangle(90, 25, 13, 18); }
                    if (movement == 5)
                    { sprite_rectangle = new Rectangle(106, 25, 12, 18); }
                    break;
                
            }

        }
        /// <summary>
        /// Inclusive box overlap between the bullet's position and sprite_rectangle size and the
        /// enemy's position and sprite_rectangle size, so boxes that only touch at an edge count as
        /// a hit.
        /// </summary>
        public bool CheckHit(Enemy e)
        {
            if (e.pos.X + e.sprite_rectangle.Width >= pos.X && e.pos.X <= pos.X + sprite_rectangle.Width && e.pos.Y <= pos.Y + sprite_rectangle.Height && e.pos.Y + e.sprite_rectangle.Height >= pos.Y)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses a fixed player box 23 wide from pos.Y to pos.Y + 33 and ignores the player's
        /// sprite_rectangle. While check_down is set, the top moves down by 16, so only pos.Y + 16
        /// to pos.Y + 33 can be hit.
        /// </summary>
        public bool CheckKill(Playerz p)
        {
            int c = 0;
            if (p.check_down)
            {
                c = 16;
            }
            if (p.pos.X + 23 >= pos.X && p.pos.X <= pos.X + sprite_rectangle.Width && p.pos.Y + c <= pos.Y + sprite_rectangle.Height && p.pos.Y + 33 >= pos.Y)
            {
                return true;
            }
            return false;
        }
    }
}
