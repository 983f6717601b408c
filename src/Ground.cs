/*
 * Models one level tile. NewGround resets the fields and picks a sprite region, solidity and
 * movement bounds from the type string, then sizes dest_rectangle by scaling that region. Move_Me
 * is called once per update; it animates water, or slides a moving tile one unit at a time between
 * start_pos and end_pos. The Check_ methods test overlap using pos with dest_rectangle's width and
 * height, and snap an enemy or player onto the top. Non-passive tiles also block from below and
 * from the sides, while passive tiles give support only from above and never report bullet hits.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Contra_4_Player
{
    class Ground
    {
        /// <summary>
        /// sprite_rectangle is the source region in the texture; dest_rectangle keeps only the
        /// scaled size once created, because Move_Me changes pos but not dest_rectangle.
        /// </summary>
        public Rectangle sprite_rectangle, dest_rectangle;
        public SpriteEffects reverse = SpriteEffects.None;
        public Vector2 pos, start_pos, end_pos;
        /// <summary>
        /// xlength and ylength hold the scale factors used for dest_rectangle; rotate is the angle
        /// in radians applied on each rotating Move_Me call.
        /// </summary>
        public float speed, xlength, ylength, rotate;
        public string type, direction;
        /// <summary>
        /// passive tiles can be landed on and dropped through but don't push from below or the
        /// sides; moving lets Check_Collision carry a standing player down.
        /// </summary>
        public bool passive, moving;
        /// <summary>
        /// For water, flow counts down once per Move_Me call and selects the animation frame.
        /// </summary>
        public int flow;

        public Ground()
        {

        }

        /// <summary>
        /// Must run before the other methods, since it sets type, pos, bounds and dest_rectangle;
        /// the fields it shares are reset first, so one instance can be reused for a new tile.
        /// </summary>
        public void NewGround(float x, float y, string ntype, float xlong, float ylong)
        {
            passive = false;
            type = ntype;
            pos.X = x; pos.Y = y;
            speed = 0f;
            xlength = xlong; ylength = ylong;
            // This is the default region for "grass" and for any type not listed, which also stay
            // non-passive.
            sprite_rectangle = new Rectangle(6, 0, 200, 50); reverse = SpriteEffects.None;

            // Both bounds start equal to pos, so each moving case shifts end_pos only along its
            // own axis.
            start_pos = pos;
            end_pos = pos;
            moving = false;
            direction = "";
            rotate = 0f;

            switch (type)
            {
                // Moves down 400 to its end and climbs back to its start.
                case "spaceY":
                    passive = false;
                    moving = true;
                    end_pos.X = start_pos.X;
                    end_pos.Y = start_pos.Y + 400;
                    direction = "down";
                    break;
                // Slides right 800 to its end and back to its start.
                case "spaceX":
                    passive = false;
                    moving = true;
                    end_pos.X = start_pos.X + 800;
                    end_pos.Y = start_pos.Y;
                    direction = "right";
                    break;

                case "spaceY2":
                    passive = false;
                    moving = true;
                    end_pos.X = start_pos.X;
                    end_pos.Y = start_pos.Y + 400;
                    direction = "down";
                    break;
                case "spaceX2":
                    passive = false;
                    moving = true;
                    end_pos.X = start_pos.X + 800;
                    end_pos.Y = start_pos.Y;
                    direction = "right";
                    // Starting at end_pos with direction "right", the first Move_Me step goes to
                    // end+1 and flips to "left", so this tile runs opposite in phase to spaceX.
                    pos = end_pos;
                    break;

                case "sand":
                    passive = false;
                    sprite_rectangle = new Rectangle(7, 352, 399, 99);
                    break;

                case "coral":
                    passive = false;
                    sprite_rectangle = new Rectangle(483, 276, 49, 9);
                    break;

                case "grass":
                    break;

                case "grass_cliff":
                    passive = true;
                    sprite_rectangle = new Rectangle(584, 224, 102, 38);
                    break;

                case "pillar":
                    passive = true;
                    sprite_rectangle = new Rectangle(224, 0, 99, 99);
                    break;

                case "pillar2":
                    passive = true;
                    sprite_rectangle = new Rectangle(224, 0, 99, 50);
                    break;

                case "crate":
                    sprite_rectangle = new Rectangle(352, 0, 98, 100);
                    break;

                case "tree":
                    passive = true;
                    sprite_rectangle = new Rectangle(7, 100, 200, 100);
                    break;

                case "stone":
                    sprite_rectangle = new Rectangle(482, 313, 33, 15);
                    break;

                case "plank":
                    sprite_rectangle = new Rectangle(530, 313, 33, 15);
                    break;

                case "big_cliff":
                    passive = true;
                    sprite_rectangle = new Rectangle(464, 0, 299, 200);
                    break;
                case "yellow brick":
                    passive = false;
                    sprite_rectangle = new Rectangle(578, 313, 33, 15);
                    break;
                
                case "rainbow":
                    passive = true;
                    sprite_rectangle = new Rectangle(484, 224, 73, 27);
                    break;

                // Platforms travel 200 down or 300 right; being passive, a player can stand on
                // them or drop through them.
                case "platformY":
                    passive = true;
                    moving = true;
                    sprite_rectangle = new Rectangle(10, 215, 281, 91);
                    end_pos.Y = start_pos.Y + 200;
                    direction = "down";
                    break;

                case "platformY2":
                    passive = true;
                    moving = true;
                    sprite_rectangle = new Rectangle(10, 215, 281, 91);
                    end_pos.Y = start_pos.Y + 200;
                    direction = "down";
                    // As with spaceX2, starting at end_pos makes the first step flip to "up".
                    pos = end_pos;
                    break;
                case "platformX":
                    passive = true;
                    moving = true;
                    sprite_rectangle = new Rectangle(10, 215, 281, 91);
                    end_pos.X = start_pos.X + 300;
                    direction = "right";
                    break;

                case "platformX2":
                    passive = true;
                    moving = true;
                    sprite_rectangle = new Rectangle(10, 215, 281, 91);
                    end_pos.X = start_pos.X + 300;
                    direction = "right";
                    pos = end_pos;
                    break;

                // Water is passive, so it never blocks sides or bullets.
                case "water":
                    passive = true;
                    moving = true;
                    // A new Random per tile is seeded from the clock, so tiles built in the same
                    // tick can pick the same frame.
                    // Next(1, 4) returns 1 to 3; flow is set to the value at which Move_Me shows
                    // the same frame, so the animation carries on from it.
                    switch (new Random().Next(1, 4))
                    {
                        case 1: sprite_rectangle = new Rectangle(284, 202, 17, 67); flow = 60; break;
                        case 2: sprite_rectangle = new Rectangle(305, 202, 17, 67); flow = 40; break;
                        case 3: sprite_rectangle = new Rectangle(326, 202, 17, 67); flow = 20; break;
                    }
                    break;


            }

            // Size is the region scaled by the factors; for example, a stone (33 by 15) with xlong
            // 3 and ylong 1 gives 99 by 15.
            dest_rectangle = new Rectangle((int)pos.X, (int)pos.Y, (int)(sprite_rectangle.Width * xlong), (int)(sprite_rectangle.Height * ylong));
        }

        /// <summary>
        /// Advances the tile by one update. Water and the direction-driven cases are exclusive, and
        /// a tile whose direction is empty does nothing.
        /// </summary>
        public void Move_Me()
        {
            if (type == "water")
            {
                flow--;
                // Each frame lasts 20 calls: a tile built with flow 40 shows frame two until flow
                // reaches 20, then frame three until 0 wraps it to 60 and frame one.
                if (flow == 0) { flow = 60; }
                switch (flow)
                {
                    case 60: sprite_rectangle = new Rectangle(284, 202, 17, 67); break;
                    case 40: sprite_rectangle = new Rectangle(305, 202, 17, 67); break;
                    case 20: sprite_rectangle = new Rectangle(326, 202, 17, 67); break;
                }
            }

            else
            switch (direction)
            {
                // These directions aren't set by NewGround. Each call turns pos 0.002 radians
                // about start_pos.
                case "rotate":
                    rotate = 0.002f;
                    pos = RotateAboutOrigin(pos, start_pos, rotate);
                    break;

                case "nrotate":
                    rotate = -0.002f;
                    pos = RotateAboutOrigin(pos, start_pos, rotate);
                    break;

                // Reversal happens one unit past each bound: with start 100 and end 900, X reaches
                // 901, turns left, falls to 99, then turns right again.
                case "right":
                    pos.X += 1;
                    if (pos.X > end_pos.X) { direction = "left"; }
                    break;
                case "left":
                    pos.X -= 1;
                    if (pos.X < start_pos.X) { direction = "right"; }
                    break;
                case "up":
                    pos.Y -= 1;
                    if (pos.Y < start_pos.Y) { direction = "down"; }
                    break;
                case "down":
                    pos.Y += 1;
                    if (pos.Y > end_pos.Y) { direction = "up"; }
                    break;
            }
        }

        /// <summary>
        /// Translates point so that origin is at zero, rotates it about the Z axis, then translates
        /// it back.
        /// </summary>
        public Vector2 RotateAboutOrigin(Vector2 point, Vector2 origin, float rotation)
        {
            return Vector2.Transform(point - origin, Matrix.CreateRotationZ(rotation)) + origin;
        }

        /// <summary>
        /// Returns true only when the enemy lands on top. Passive enemies are skipped entirely, and
        /// edge contact counts as overlap.
        /// </summary>
        public Boolean Check_Enemy(ref Enemy e)
        {
            if (!e.passive)
            if (e.pos.X + e.sprite_rectangle.Width >= pos.X && e.pos.X <= pos.X + dest_rectangle.Width &&
                e.pos.Y <= pos.Y + dest_rectangle.Height && e.pos.Y + e.sprite_rectangle.Height >= pos.Y)
            {
                // A landing is any enemy bottom between the top and top plus speed. For example,
                // with ground Y 300, enemy height 40, speed 5 and enemy Y 262, the bottom is 302,
                // so the enemy is snapped to Y 260.
                if (e.pos.Y + e.sprite_rectangle.Height >= pos.Y && e.pos.Y + e.sprite_rectangle.Height <= pos.Y + e.speed)
                {
                    e.pos.Y = pos.Y - e.sprite_rectangle.Height;
                    return true;
                }
                if (!passive)
                {
                    // An enemy whose top is within speed of the tile's bottom is placed 1 below
                    // it.
                    if (e.pos.Y >= pos.Y + dest_rectangle.Height - e.speed)
                    {
                        e.pos.Y = pos.Y + dest_rectangle.Height + 1;
                        return false;
                    }
                    // Edges within speed of the left or right side push the enemy 1 clear of that
                    // side.
                    if (e.pos.X <= pos.X + e.speed)
                    { e.pos.X = pos.X - e.sprite_rectangle.Width - 1; }

                    if (e.pos.X >= pos.X + dest_rectangle.Width - e.speed)
                    { e.pos.X = pos.X + dest_rectangle.Width + 1; }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses a fixed player height of 33, less top; it returns true only for a standing landing.
        /// </summary>
        public Boolean Check_Collision(ref Playerz p)
        {
            float top = 0;
            // When dead is positive, the player's bottom used for the tests is raised by 23, or by
            // 13 if land is set.
            if (p.dead > 0)
            {
                if (!p.land)
                {
                    top = 23;
                }
                else
                {
                    top = 13;
                }
            }
            if (p.pos.X + p.sprite_rectangle.Width >= pos.X && p.pos.X <= pos.X + dest_rectangle.Width &&
                p.pos.Y <= pos.Y + dest_rectangle.Height && p.pos.Y + 33 - top >= pos.Y)
            {
                // Landing allows the bottom to sit up to 3 below the top, but never while
                // jump_direction is 1.
                if (p.pos.Y + 33 - top <= pos.Y + 3 && p.jump_direction != 1)
                {
                    p.pos.Y = pos.Y - 33 + top;
                    // On a passive tile with check_passive set, the player is pushed 3 down and
                    // put into a jump with jump_direction 2. It returns false, so the player falls
                    // through instead of standing.
                    if (passive && p.check_passive)
                    {
                        p.pos.Y += 3;
                        p.check_passive = false;
                        p.jumping = true;
                        p.jump_direction = 2;
                        p.check_up = false;
                        p.check_down = false;
                        return false;
                    }
                    if (moving)
                    {
                        // A descending platform moves 1 per Move_Me call; adding 1 keeps the
                        // player's bottom from ending above pos.Y, which the overlap test needs.
                        if (direction == "down")
                        { p.pos.Y += 1; }
                    }
                    return true;
                }
                if (!passive)
                {
                    // While jump_direction is 1, a head within 3 of the tile's bottom is placed 1
                    // below it.
                    if (p.pos.Y >= pos.Y + dest_rectangle.Height - 3 && p.jump_direction == 1)
                    {
                        p.pos.Y = pos.Y + dest_rectangle.Height + 1;
                        return false;
                    }
                    // The side tolerance is the player's speed plus 1, so that a step of that size
                    // into the edge is undone.
                    if (p.pos.X <= pos.X + p.speed + 1)
                    { p.pos.X = pos.X - p.sprite_rectangle.Width - 1; }

                    if (p.pos.X >= pos.X + dest_rectangle.Width - p.speed - 1)
                    { p.pos.X = pos.X + dest_rectangle.Width + 1; }
                }
            }
            return false;
        }

        /// <summary>
        /// Reports overlap only; the caller decides what happens to the bullet, and passive tiles
        /// always return false.
        /// </summary>
        public Boolean Check_Bullet(Bullets b)
        {
            if (!passive)
            if (b.pos.X + b.sprite_rectangle.Width >= pos.X && b.pos.X <= pos.X + dest_rectangle.Width &&
                b.pos.Y <= pos.Y + dest_rectangle.Height && b.pos.Y + b.sprite_rectangle.Height >= pos.Y)
            {
                return true;
             }
            return false;
        }

    }
}
