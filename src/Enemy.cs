/*
 * Runs the game's enemies and bosses through one class, where the string in type picks the
 * behaviour in three switches. New_Enemy resets the public fields and applies the stats of the
 * named type, and it scales most boss lives with total. hurtme subtracts damage; once life is at
 * or below zero it clears alive and loads that type's death countdown. MoveMe advances one enemy
 * by one call: it checks contact with the four players, then runs the branch for type, which uses
 * movement (or death, once dead) as a counter and changes pos, move_target, sprite_rectangle and
 * reverse at fixed counter values. The methods share state only through these fields, so New_Enemy
 * has to run first, and MoveMe returns true at per-type signal values of movement and false
 * otherwise.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
#endregion

namespace Contra_4_Player
{
    /// <summary>
    /// Holds one enemy's whole state in public fields. The value of type must match the case
    /// strings in New_Enemy, hurtme and MoveMe, so a new kind of enemy needs an entry in each
    /// switch that should handle it; a string that matches no case just gets the defaults and no
    /// per-call behaviour.
    /// </summary>
    class Enemy
    {
        /// <summary>
        /// Swapped to change the enemy's pose, and its Width and Height are also the size of the
        /// enemy's contact box in MoveMe, measured from pos. A 0x0 rectangle, used while an enemy
        /// is hidden, shrinks that box to the point at pos; a player can still touch it because the
        /// tests include equality.
        /// </summary>
        public Rectangle sprite_rectangle;
        /// <summary>
        /// Corner of the contact box: the test in MoveMe spans pos.X to pos.X + Width and pos.Y to
        /// pos.Y + Height.
        /// </summary>
        public Vector2 pos;
        /// <summary>
        /// Either a point to steer toward, usually the nearest player's pos, or, for bass, burn and
        /// skull, a unit direction made by subtracting pos and normalising. New_Enemy starts it
        /// equal to pos, so steering types hold still until a target is picked.
        /// </summary>
        public Vector2 move_target;
        public string type;
        /// <summary>
        /// Per-type phase counter. Most branches lower it by one per MoveMe call and act at fixed
        /// values. broc counts it upward, and hand and reaper park it at marker values such as 500,
        /// 1000 or 2500 while they wait to reach a position.
        /// </summary>
        public int movement;
        /// <summary>
        /// Calls left in the rising part of a skeleton or strawberry jump; the jump ends when it
        /// reaches 0.
        /// </summary>
        public int jump_range;
        /// <summary>
        /// Countdown loaded by hurtme when life runs out, or set to 70 for claws by the sk_miniboss
        /// death branch. MoveMe lowers it by one per call in the dead branch and keys the death
        /// poses to its values. Types with no entry in hurtme keep whatever value they had, which
        /// is 0 after New_Enemy.
        /// </summary>
        public int death;
        /// <summary>
        /// Step size per call along an axis. The blob branch rewrites it to 2 on landing and back
        /// to 3 while falling.
        /// </summary>
        public float speed;
        /// <summary>
        /// Hit points. hurtme subtracts damage and treats 0 or less as dead; New_Enemy scales most
        /// boss values with total.
        /// </summary>
        public float life;
        /// <summary>
        /// Ground-contact flag read by the falling and walking branches, which keep falling until
        /// it is true. Within MoveMe it is set true only in the skeleton jump, burn's landed mode
        /// and the banana's death branch; several branches clear it when a climb or jump starts.
        /// </summary>
        public bool land;
        /// <summary>
        /// Cleared by hurtme at zero life, by the contact test for skulls, and for claws by the
        /// sk_miniboss death branch. While it is false, the contact test skips this enemy and
        /// MoveMe runs the type's dead branch.
        /// </summary>
        public bool alive;
        public bool jumping;
        /// <summary>
        /// Wake-up gate. mermaid, wizard, skeleton, dragon, octopus, cloud, strawberry, tomato and
        /// box switch it on when a player comes within range, and boss1 switches it on at its first
        /// call. claw, floater and sk_miniboss do nothing in MoveMe until it is true, and no branch
        /// here sets it for them.
        /// </summary>
        public bool active;
        /// <summary>
        /// Set per type in New_Enemy; MoveMe also sets it true while a turtle, bass or octopus is
        /// dying.
        /// </summary>
        public bool passive;
        /// <summary>
        /// Second flag whose meaning depends on type: tomato uses it to switch from dropping to
        /// rising, blob to run its landing adjustment once, and burn to mark that its landed
        /// animation loop has started.
        /// </summary>
        public bool reset_land;
        /// <summary>
        /// Facing flag. Walking branches move toward lower X with None and toward higher X with
        /// FlipHorizontally. Several death branches set FlipVertically.
        /// </summary>
        public SpriteEffects reverse = SpriteEffects.None;

        /// <summary>
        /// Sets nothing, so an Enemy has no usable state until New_Enemy runs. With type still
        /// null, no case in hurtme or MoveMe matches.
        /// </summary>
        public Enemy()
        {
        }

        /// <summary>
        /// Resets the shared fields, places the enemy at (newx, newy) with move_target on that
        /// point, and lets the switch on ntype override what differs. Scaled lives follow base +
        /// (total - 1) * half the base: boss2 with total 3 gets 100 + 2 * 50 = 200, and total 1
        /// leaves the base. A type with no case here, such as skeleton, keeps the defaults below,
        /// including the 20x42 rectangle, speed 2.5 and life 1. jump_range is set only by the
        /// strawberry case, so a reused object of another type keeps its old value.
        /// </summary>
        public void New_Enemy(float newx, float newy, string ntype, int total)
        {
            death = 0;
            passive = false;
            jumping = false;
            alive = true;
            life = 1;
            speed = 2.5f;
            land = true;
            reset_land = false;
            movement = 0;
            type = ntype;
            pos.X = newx;
            pos.Y = newy;
            // Steering branches compare pos with move_target, so starting them equal keeps such an
            // enemy in place until its first target is chosen. boss3 is the exception, because it
            // hovers toward move_target.Y - 150 from its first call.
            move_target = pos;
            sprite_rectangle = new Rectangle(0, 0, 20, 42);
            reverse = SpriteEffects.None;
            active = false;
            switch (type)
            {

                #region Miniboss1
                case "dragon": //miniboss 1
                    // total 2 gives 24 + 12 = 36. The dragon waits inactive until a player is in
                    // range, and then changes position only by the fixed pose shifts in MoveMe.
                    life = 24 + ((total - 1) * 12);
                    speed = 0;
                    passive = true;
                    sprite_rectangle = new Rectangle(658, 292, 172, 118);
                    break;
                #endregion
                #region Basic Enemies

                case "mermaid":
                    // hurtme swaps this mermaid to its hit pose on every hit and restarts movement
                    // at 100.
                    life = 4;
                    speed = 0;
                    sprite_rectangle = new Rectangle(0, 130, 45, 35);
                    break;

                case "sk_miniboss": //miniboss2
                    // total 3 gives 40 + 2 * 20 = 80. Left inactive here, so MoveMe does nothing
                    // for it until active is set.
                    life = 40 + ((total - 1) * 20);
                    sprite_rectangle = new Rectangle(173, 0, 477, 449);
                    passive = true;
                    break;

                case "claw":
                    // Claws have no entry in hurtme's death table. The sk_miniboss death branch
                    // kills them directly by zeroing life, clearing alive and setting death to 70.
                    // A claw also starts inactive.
                    life = 1000;
                    speed = 2;
                    sprite_rectangle = new Rectangle(657, 0, 277, 164);
                    passive = true;
                    break;

                case "skull":
                    speed = 2;
                    life = 1;
                    sprite_rectangle = new Rectangle(58, 49, 18, 11);
                    active = true;
                    // Starts active with movement 100. MoveMe lowers pos.Y by speed (2) while
                    // movement is above 10, which lasts about 89 calls, and only then starts
                    // homing on the nearest player.
                    movement = 100;
                    passive = true;
                    break;

                case "wizard":
                    // Speed 4 is applied only on movement values that are multiples of 10 once the
                    // wizard has landed. While falling it moves half of this, 2 per call.
                    speed = 4;
                    life = 3;
                    sprite_rectangle = new Rectangle(50, 95, 23, 28);
                    break;
                #endregion

                #region Bosses Level 1
                case "boss1":
                    speed = 0;
                    // speed plays no part in the boss1 branch, which moves by fixed offsets. total
                    // 2 gives 60 life.
                    life = 40 + ((total - 1) * 20);
                    sprite_rectangle = new Rectangle(0, 206, 104, 95);
                    break;

                case "floater":
                    speed = 2;
                    // No movement is set, so it stays 0. Once active is set, MoveMe turns that 0
                    // into 200 and skips the descent that would need a value above 200.
                    life = 50 + ((total - 1) * 25);
                    sprite_rectangle = new Rectangle(868, 189, 179, 60);
                    break;

                case "blob":
                    // Starts falling at speed 3. On landing, MoveMe shifts it 12 in Y and drops
                    // speed to 2 for walking.
                    land = false;
                    active = true;
                    speed = 3;
                    life = 1;
                    sprite_rectangle = new Rectangle(860, 257, 11, 22);
                    break;

                case "boss2":
                    active = true;
                    speed = 2;
                    life = 100 + ((total - 1) * 50);
                    sprite_rectangle = new Rectangle(1054, 196, 166, 173);
                    reverse = SpriteEffects.FlipHorizontally;
                    // Starts active with movement 250. MoveMe therefore raises pos.Y by 2 for 49
                    // calls (movement 249 to 201) before the 200-call cycle begins.
                    movement = 250;
                    break;

                case "burn":
                    active = true;
                    speed = 3;
                    // total 2 gives 5 + 2.5 = 7.5. movement 70 makes MoveMe aim at the nearest
                    // player on its first call.
                    life = 5 + ((total - 1) * 2.5f);
                    sprite_rectangle = new Rectangle(945, 282, 94, 88);
                    movement = 70;
                    land = false;
                    break;
                #endregion

                #region Bosses Level 2
                case "box":
                    active = false;
                    speed = 0;
                    passive = true;
                    // Hidden behind a 0x0 rectangle and inactive until a living player is within
                    // 400; total 3 gives 4 life. movement 260 lets the opening poses at 259, 230
                    // and 210 play once before the repeating 200-call loop.
                    life = 2 + (total - 1);
                    movement = 260;
                    reverse = SpriteEffects.None;
                    sprite_rectangle = new Rectangle(0, 0, 0, 0);
                    break;

                case "boss3":
                    active = true;
                    speed = 2;
                    passive = true;
                    // movement is lowered before it is tested, so the first retarget at 100 comes
                    // on the 200th call: 99 calls down to 0, a reset to 200, then 100 more calls.
                    life = 100 + ((total - 1) * 50);
                    movement = 100;
                    reverse = SpriteEffects.None;
                    sprite_rectangle = new Rectangle(966, 0, 104, 106);
                    break;

                case "banana":
                    land = false;
                    active = true;
                    speed = 2.5f;
                    passive = false;
                    life = 2;
                    movement = 0;
                    reverse = SpriteEffects.None;
                    // Falls while land is false, then walks in a 25-call cycle.
                    sprite_rectangle = new Rectangle(0, 580, 22, 41);
                    break;

                case "tomato":
                    land = false;
                    active = false;
                    speed = 3;
                    passive = false;
                    // After waking, the first target is chosen when movement reaches 0 after 50
                    // calls. Because reset_land starts false, those first calls are spent
                    // dropping.
                    life = 10 + ((total - 1) * 5);
                    reverse = SpriteEffects.None;
                    sprite_rectangle = new Rectangle(97, 478, 84, 72);
                    movement = 50;
                    break;

                case "strawberry":
                    land = false;
                    active = false;
                    speed = 1.5f;
                    passive = false;
                    life = 10 + ((total - 1) * 5);
                    reverse = SpriteEffects.None;
                    sprite_rectangle = new Rectangle(187, 477, 72, 92);
                    movement = 0;
                    // Starts in the middle of a jump with 50 calls of rising (75 at speed 1.5).
                    // Later jumps get 80 calls.
                    jumping = true;
                    jump_range = 50;
                    break;

                case "broc":
                    land = false;
                    active = true;
                    speed = 2.5f;
                    passive = false;
                    // movement 0 makes the first call after broc has settled at Y -275 choose one
                    // of its three routines.
                    life = 200 + ((total - 1) * 100);
                    reverse = SpriteEffects.None;
                    sprite_rectangle = new Rectangle(849, 491, 106, 196);
                    movement = 0;
                    break;

                #endregion

                #region Bosses Level 3
                case "boss4":
                    active = true;
                    passive = true;
                    speed = 1;
                    // move_target equals pos at first, but movement 0 becomes -1 on the first
                    // call, which at once picks a target X between 4750 and 5339.
                    life = 40 + ((total - 1) * 20);
                    reverse = SpriteEffects.None;
                    sprite_rectangle = new Rectangle(1113, 0, 151, 78);
                    break;

                case "cloud":
                    active = false;
                    passive = true;
                    speed = 1.5f;
                    // Waits inactive until a living player is within the width argument of MoveMe.
                    life = 20 + ((total - 1) * 10);
                    reverse = SpriteEffects.None;
                    sprite_rectangle = new Rectangle(351, 626, 127, 61);
                    movement = 0;
                    break;

                case "snake":
                    active = true;
                    passive = false;
                    speed = 3;
                    reverse = SpriteEffects.None;
                    // movement 0 makes the first call at X -6000 or higher choose an action.
                    life = 150 + ((total - 1) * 75);
                    sprite_rectangle = new Rectangle(499, 571, 45, 25);
                    movement = 0;
                    break;

                case "snake2":
                    active = true;
                    passive = false;
                    speed = 1;
                    reverse = SpriteEffects.None;
                    // No rectangle is set, so the 20x42 default stands until the first MoveMe call
                    // lowers movement to 299 and sets a pose.
                    life = 100 + ((total - 1) * 50);
                    movement = 300;
                    break;
                #endregion

                #region Bosses Level 4
                case "boss6":
                    active = true;
                    passive = false;
                    speed = 2;
                    reverse = SpriteEffects.None;
                    life = 300 + ((total - 1) * 150);
                    movement = 300;
                    sprite_rectangle = new Rectangle(1440, 4, 72, 65);
                    // First target is the point (1528, -1400). MoveMe runs the behaviour cycle
                    // only while pos.Y is greater than -1405, but it steers toward move_target on
                    // every call.
                    move_target.X = 1400 + 128;
                    move_target.Y = -1400;
                    break;

                case "hand":
                    active = true;
                    passive = false;
                    speed = 3;
                    reverse = SpriteEffects.None;
                    life = 300 + ((total - 1) * 150);
                    sprite_rectangle = new Rectangle(1440, 73, 57, 27);
                    // The facing picked here also decides the side the claw sweep in MoveMe starts
                    // from: X 1200 for None, X 1943 for FlipHorizontally.
                    if (pos.X > 1600)
                    {
                        reverse = SpriteEffects.FlipHorizontally;
                    }
                    // The first target keeps X and moves Y to -1300. Because movement 200 is at or
                    // below 200, the countdown starts at once.
                    move_target.Y = -1300;
                    move_target.X = pos.X;
                    movement = 200;
                    break;

                case "octopus":
                    sprite_rectangle = new Rectangle(1440, 115, 47, 37);
                    active = false;
                    passive = false;
                    speed = 2.5f;
                    reverse = SpriteEffects.None;
                    // total 3 gives 15 + 2 * 7.5 = 30.
                    life = 15 + ((total - 1) * 7.5f);
                    break;

                case "bass":
                    sprite_rectangle = new Rectangle(1440, 155, 57, 28);
                    active = true;
                    passive = false;
                    speed = 4;
                    reverse = SpriteEffects.None;
                    life = 5 + ((total - 1) * 2.5f);
                    break;

                case "turtle":
                    sprite_rectangle = new Rectangle(1440, 261, 199, 54);
                    active = true;
                    passive = false;
                    // speed 10 is applied as a single step at movement 40 and again at 20, so each
                    // 41-call cycle moves the turtle 20 in total toward its target.
                    speed = 10;
                    reverse = SpriteEffects.None;
                    life = 500 + ((total - 1) * 250);
                    break;

                case "bigreaper":
                    // Starts hidden with movement 120. It first appears when movement runs out and
                    // wraps to 250, after 120 calls.
                    sprite_rectangle = new Rectangle(0, 0, 0, 0);
                    active = true;
                    passive = false;
                    speed = 1;
                    reverse = SpriteEffects.None;
                    life = 600 + ((total - 1) * 300);
                    movement = 120;
                    break;

                case "reaper":
                    sprite_rectangle = new Rectangle(15, 716, 43, 51);
                    active = true;
                    passive = false;
                    speed = 3;
                    reverse = SpriteEffects.None;
                    life = 600 + ((total - 1) * 300);
                    // 2500 is the entry state. MoveMe raises pos.Y by 1 per call while land is
                    // false, and the first call with land true sets movement to 0, which starts
                    // the first spray.
                    movement = 2500;
                    land = false;
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// Subtracts dmg from life. A mermaid also shows its hit pose and restarts its 100-call
        /// cycle on every hit, lethal or not. At 0 or less the enemy is marked dead and death gets
        /// a per-type length; MoveMe counts it down and keys death poses to it. For example, 300
        /// for reaper gives pose changes at 260, 220 and 200 and blinking from 160. Types missing
        /// from this table, such as wizard and claw, keep their current death value.
        /// </summary>
        public void hurtme(float dmg)
        {
            life -= dmg;
            if (type == "mermaid")
            {
                sprite_rectangle = new Rectangle(57, 130, 45, 35);
                movement = 100;
            }
            if (life <= 0)
            {
                // Clearing alive makes the contact test in MoveMe skip this enemy and switches its
                // branch to the death handling.
                alive = false;
                switch (this.type)
                {
                    #region Level4
                    case "bass":
                        death = 300;
                        break;

                    case "cloud":
                        death = 100;
                        break;

                    case "boss4":
                        death = 100;
                        break;
                    case "dragon":
                        death = 200;
                        break;
                    #endregion
                    #region Basic Enemies
                    case "skeleton":
                        death = 40;
                        // The skeleton is shifted 12 in Y as it dies. Its death branch in MoveMe
                        // then moves it again at death values 20 and 10.
                        pos.Y += 12;
                        break;

                    case "skull":
                        death = 10;
                        break;

                    case "sk_miniboss":
                        death = 75;
                        break;

                    case "mermaid":
                        death = 75;
                        break;

                    case "boss1":
                        death = 100;
                        break;

                    case "floater":
                        death = 300;
                        break;

                    case "blob":
                        death = 20;
                        break;

                    case "boss2":
                        death = 300;
                        break;

                    case "burn":
                        // The burn dead branch only decrements, so death reaches 0 after one
                        // MoveMe call.
                        death = 1;
                        break;

                    case "box":
                        death = 60;
                        break;

                    case "boss3":
                        death = 200;
                        break;

                    case "banana":
                        death = 100;
                        break;

                    case "tomato":
                        death = 30;
                        break;

                    case "strawberry":
                        death = 30;
                        break;

                    case "broc":
                        death = 200;
                        break;

                    case "snake":
                        death = 100;
                        break;

                    case "snake2":
                        death = 100;
                        break;

                    case "boss6":
                        death = 300;
                        break;

                    case "hand":
                        death = 300;
                        break;

                    case "octopus":
                        death = 100;
                        break;

                    case "turtle":
                        death = 100;
                        break;

                    case "bigreaper":
                        death = 300;
                        break;

                    case "reaper":
                        death = 300;
                        break;
                    #endregion
                }
            }
        }
        /// <summary>
        /// Advances this enemy by one call: the contact test against four players first, then the
        /// branch for type. p needs at least four entries, because indices 0 to 3 are read with no
        /// length check. e is read only by sk_miniboss, to kill the claws; width and height are
        /// read only as wake-up distances. Returns true at the per-type signal values of movement
        /// noted in each branch, and false otherwise, including for dead enemies and unknown types.
        /// </summary>
        public bool MoveMe(Playerz[] p, List<Enemy> e, float width, float height)
        {
            for (int j = 0; j < 4; j++)
            {
                if (p[j].alive && alive)
                {
                    // Overlap of the player's 23x33 box at p.pos with this enemy's box at pos.
                    // Example: enemy at (100, 50) with a 20x42 rectangle and player at (80, 60):
                    // 103 >= 100, 80 <= 120, 60 <= 92 and 93 >= 50, so they touch.
                    if (p[j].pos.X + 23 >= pos.X && p[j].pos.X <= pos.X + sprite_rectangle.Width && p[j].pos.Y <= pos.Y + sprite_rectangle.Height && p[j].pos.Y + 33 >= pos.Y)
                    {
                        // A player is marked only when dead is 0 and invulnerable is 0. The skull
                        // below is spent on overlap even when the player is protected.
                        if ((p[j].dead == 0) && (p[j].invulnerable == 0))
                            p[j].dead = 1;
                        switch (type)
                        {
                            case "skull":
                                // A skull ends on contact with a 10-call death, set here directly
                                // without going through hurtme.
                                alive = false;
                                life = 0;
                                death = 10;
                                break;
                        }
                    }
                }
            }
            switch (type)
            {
                #region Final Boss
                case "reaper":
                    if (alive)
                    {
                        // While the reaper is between 1 and 199, that is spraying, this counts
                        // players who are alive and at dead 0. If there are none, movement becomes
                        // 2000 and the spin routine below runs in the same call. The random pick
                        // at 99 yields 600 to 1400, so this is the way into the spin. With still
                        // no living player, the next spray start is turned back into a spin on the
                        // following call.
                        if (movement > 0 && movement < 200)
                        {
                            int living = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive && p[x].dead == 0)
                                    living++;
                            }
                            if (living == 0)
                                movement = 2000;
                        }
                        // Entry state from New_Enemy: the reaper moves 1 in Y per call until land
                        // is true.
                        if (movement == 2500 && land == false)
                            pos.Y += 1;
                        if (movement == 2500 && land)
                            movement = 0;
                        // Start of a spray. Next(50, 100) gives 50 to 99, so movement becomes 150
                        // to 199. The spray routine below then runs in the same call.
                        if (movement <= 0)
                        {
                            sprite_rectangle = new Rectangle(70, 716, 43, 51);
                            movement = 100 + new Random().Next(50, 100);
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive)
                                {
                                    // closest == 0 means nothing has been chosen yet. The first
                                    // alive player is taken, and later ones replace it only when
                                    // strictly nearer. The target is that player's horizontal
                                    // centre, pos.X plus half its rectangle width, at pos.Y + 5.
                                    // If no player is alive, move_target keeps its old value.
                                    if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target.X = p[x].pos.X + p[x].sprite_rectangle.Width / 2;
                                        move_target.Y = p[x].pos.Y + 5;
                                    }
                                }
                            }
                            // Faces toward the target, so the spray step below moves toward it.
                            if (move_target.X > pos.X)
                                reverse = SpriteEffects.FlipHorizontally;
                            else
                                reverse = SpriteEffects.None;
                        }

                        // The spray pins pos.Y at 49 and steps speed (3) toward the target on X
                        // each call. It ends by reaching 100 and decrementing to 99, or earlier
                        // once pos.X is strictly within speed of the target: a target of 400 ends
                        // it anywhere in (397, 403). Either way, 99 is handled by the random pick
                        // at the end of this same call.
                        if (movement >= 100 && movement <= 200) //SPRAY
                        {
                            pos.Y = 49;
                            movement--;
                            // Swaps between the two spray poses whenever movement is a multiple of
                            // 10.
                            if (movement % 10 == 0 && sprite_rectangle == (new Rectangle(70, 716, 43, 51)))
                                sprite_rectangle = new Rectangle(15, 716, 43, 51);
                            else if (movement % 10 == 0)
                                sprite_rectangle = new Rectangle(70, 716, 43, 51);
                            if (reverse == SpriteEffects.FlipHorizontally)
                                pos.X += speed;
                            else
                                pos.X -= speed;
                            if (pos.X > (move_target.X - speed) && pos.X < (move_target.X + speed))
                                movement = 99;
                        }

                        // Runs 301 calls, from 600 down to 300. At 300 movement is set to 0 and
                        // the decrement below makes it -1, which still counts as ready for a new
                        // spray on the next call.
                        if (movement >= 300 && movement <= 600) //Checkerboad Dance
                        {
                            if (movement == 600)
                            {
                                sprite_rectangle = new Rectangle(27, 783, 49, 45);
                                //SET UP
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target.X = p[x].pos.X + p[x].sprite_rectangle.Width / 2;
                                            move_target.Y = p[x].pos.Y + 5;
                                        }
                                    }
                                }
                                if (move_target.X > pos.X)
                                    reverse = SpriteEffects.FlipHorizontally;
                                else
                                    reverse = SpriteEffects.None;
                                // Aims 200 beyond the nearest player on the side it lies, so the
                                // reaper runs past that player rather than stopping on them.
                                if (move_target.X > pos.X) //SET UP
                                    move_target.X += 200;
                                else
                                    move_target.X -= 200;
                            }
                            // Second pose of the dance, 15 calls after setup.
                            if (movement == 585)
                                sprite_rectangle = new Rectangle(85, 788, 69, 36);
                            // Halfway through the dance (150 calls in) the target is picked again
                            // with the same 200 overshoot.
                            if (movement == 450)
                            {
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target.X = p[x].pos.X + p[x].sprite_rectangle.Width / 2;
                                            move_target.Y = p[x].pos.Y + 5;
                                        }
                                    }
                                }
                                if (move_target.X > pos.X) //SET UP
                                    move_target.X += 200;
                                else
                                    move_target.X -= 200;
                            }
                            if (movement == 300)
                                movement = 0;
                            // Moves speed + 1, that is 4 per call, toward the target whatever the
                            // facing.
                            if (move_target.X > pos.X)
                                pos.X += (speed + 1);
                            else
                                pos.X -= (speed + 1);
                            // Past either edge the target is thrown to the far side, so the reaper
                            // turns at X -190 and 1180 instead of leaving.
                            if (pos.X <= -190)
                                move_target.X = 1200;
                            if (pos.X >= 1180)
                                move_target.X = -200;
                            // Flips the facing whenever movement is a multiple of 5. This only
                            // changes how it is drawn, because the step above follows move_target.
                            if (movement % 5 == 0 && reverse == SpriteEffects.None)
                                reverse = SpriteEffects.FlipHorizontally;
                            else if (movement % 5 == 0)
                                reverse = SpriteEffects.None;
                            movement--;
                        }

                        // Horizontal bounce. From 800 to 750 (51 calls) the reaper moves by speed
                        // in Y, 153 at speed 3, then moves back by speed until land is true. The
                        // counter stops at 701 and waits there.
                        if (movement >= 700 && movement <= 800) //HORIZONTAL BOUNCE
                        {
                            if (movement == 800)
                            {
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target.X = p[x].pos.X + p[x].sprite_rectangle.Width / 2;
                                            move_target.Y = p[x].pos.Y + 5;
                                        }
                                    }
                                }
                                if (move_target.X > pos.X)
                                    reverse = SpriteEffects.FlipHorizontally;
                                else
                                    reverse = SpriteEffects.None;
                                sprite_rectangle = new Rectangle(26, 838, 61, 53);
                            }
                            if (movement == 749)
                            {
                                // The 16 equals the width change from the 61-wide to the 77-wide
                                // pose, applied only when facing None.
                                if (reverse == SpriteEffects.None)
                                    pos.X -= 16;
                                sprite_rectangle = new Rectangle(107, 847, 77, 44);
                            }
                            if (movement >= 750)
                            {
                                // Clearing land here is what makes the wait at 701 last until land
                                // is set true again.
                                land = false;
                                pos.Y -= speed;
                            }
                            else
                                pos.Y += speed;
                            if (movement <= 790 || movement >= 710)
                            {
                                if (reverse == SpriteEffects.FlipHorizontally && pos.X > -190 && pos.X <= 1190)
                                    pos.X += speed;
                                else if (pos.X > -190 && pos.X <= 1190)
                                    pos.X -= speed;
                            }
                            // The first call with land true at 701 jumps to 699 and returns true
                            // at once, so the landing block below first runs on the next call.
                            if (movement > 701)
                                movement--;
                            else if (land)
                            {
                                movement = 699;
                                return true;
                            }
                        }
                        // Landing pose held for 49 calls, 699 down to 650, with Y pinned at 33.
                        // The +50 at 699 when facing None equals the width change from 77 to 27.
                        if (movement >= 650 && movement <= 699)
                        {
                            pos.Y = 33;
                            if (reverse == SpriteEffects.None && movement == 699)
                                pos.X += 50;
                            sprite_rectangle = new Rectangle(14, 1041, 27, 67);
                            movement--;
                            if (movement == 650)
                                movement = 0;
                        }

                        // Vertical bounce, 101 calls from 1000 to 900. The 10 shifts in X match
                        // the 49 to 59 width change and are undone at 915. Signals true at 960 and
                        // 920.
                        if ((movement >= 900) & (movement <= 1000)) //VERTICAL BOUNCE
                        {
                            if (movement == 1000)
                            {
                                pos.Y = 49;
                                sprite_rectangle = new Rectangle(4, 979, 49, 51);
                            }
                            if (movement == (1000 - 30))
                            {
                                pos.Y = 59;
                                pos.X -= 10;
                                sprite_rectangle = new Rectangle(81, 992, 59, 41);
                            }
                            movement--;
                            if (movement == (1000 - 40) || movement == (1000 - 80))
                                return true;
                            if (movement == 915)
                            {
                                pos.Y = 49;
                                pos.X += 10;
                                sprite_rectangle = new Rectangle(4, 979, 49, 51);
                            }
                            if (movement == 900)
                                movement = 0;
                        }

                        // Skull-in-front routine of 151 calls. From 1160 the pose and Y swap
                        // between two frames whenever movement is a multiple of 10.
                        if (movement >= 1050 && movement <= 1200) //SKULL IN FRONT
                        {
                            if (movement == 1200)
                            {
                                pos.Y = 33;
                                sprite_rectangle = new Rectangle(14, 1041, 27, 67);
                            }
                            // The equality test on the current rectangle decides which of the two
                            // poses comes next.
                            if (movement <= 1160 && movement % 10 == 0 && sprite_rectangle == (new Rectangle(94, 1052, 40, 54)))
                            {
                                pos.Y = 46;
                                sprite_rectangle = new Rectangle(48, 1052, 40, 54);
                            }
                            else if (movement <= 1160 && movement % 10 == 0)
                            {
                                pos.Y = 46;
                                sprite_rectangle = new Rectangle(94, 1052, 40, 54);
                            }
                            movement--;
                            if (movement == 1050)
                                movement = 0;
                        }

                        // Teleport, 101 calls. At 1375 the reaper hides with a 0x0 rectangle and
                        // notes the nearest alive player's pos, not its centre. At 1330 it
                        // reappears at Y 49, 10 to the left of that player's X.
                        if (movement >= 1300 && movement <= 1400) //TELEPORT ATTACK
                        {
                            if (movement == 1400)
                                sprite_rectangle = new Rectangle(4, 1138, 54, 51);
                            if (movement == 1380)
                                sprite_rectangle = new Rectangle(76, 1136, 57, 51);
                            if (movement == 1375)
                            {
                                sprite_rectangle = new Rectangle(0, 0, 0, 0);
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target.X = p[x].pos.X;
                                            move_target.Y = p[x].pos.Y;
                                        }
                                    }
                                }
                                if (move_target.X > pos.X)
                                    reverse = SpriteEffects.FlipHorizontally;
                                else
                                    reverse = SpriteEffects.None;
                            }
                            if (movement == 1330)
                            {
                                sprite_rectangle = new Rectangle(76, 1136, 57, 51);
                                pos.Y = 49;
                                pos.X = move_target.X - 10;
                            }
                            if (movement == 1310)
                                sprite_rectangle = new Rectangle(4, 1138, 54, 51);
                            movement--;
                            if (movement == 1300)
                                movement = 0;
                        }

                        // Spin, 201 calls from 2000 to 1800. It is entered only from the
                        // no-living-player check at the top of the reaper branch.
                        if (movement >= 1800 && movement <= 2000) //SPIN ATTACK
                        {
                            if (movement == 2000)
                            {
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target.X = p[x].pos.X + p[x].sprite_rectangle.Width / 2;
                                            move_target.Y = p[x].pos.Y + 5;
                                        }
                                    }
                                }
                                if (move_target.X > pos.X)
                                    reverse = SpriteEffects.FlipHorizontally;
                                else
                                    reverse = SpriteEffects.None;
                            }
                            // The ±13 adjustments equal the width change between the 46-wide and
                            // 59-wide poses. They are applied only when facing None, and only when
                            // switching away from the other pose.
                            if (movement == 2000 || movement == (2000 - 160))
                            {
                                if (reverse == SpriteEffects.None && sprite_rectangle == (new Rectangle(73, 909, 59, 57)))
                                    pos.X += 13;
                                sprite_rectangle = new Rectangle(18, 910, 46, 57);
                                pos.Y = 43;
                            }
                            if (movement == (2000 - 40) || movement == (2000 - 80) || movement == (2000 - 140))
                            {
                                if (reverse == SpriteEffects.None && sprite_rectangle == (new Rectangle(18, 910, 46, 57)))
                                    pos.X -= 13;
                                sprite_rectangle = new Rectangle(73, 909, 59, 57);
                            }
                            if (movement == (2000 - 60) || movement == (2000 - 100))
                                sprite_rectangle = new Rectangle(148, 909, 59, 57);
                            movement--;
                            if (movement == 1800)
                                movement = 0;
                        }

                        if (movement == 99) //RANDOM ACTION TO FOLLOW
                        {
                            // Next(0, 5) gives 0 to 4, so movement becomes 1 to 5 and maps, with
                            // equal odds, to the dance, horizontal bounce, vertical bounce,
                            // skull-in-front or teleport.
                            movement = new Random().Next(0, 5) + 1;
                            if (movement == 1)
                                movement = 600;
                            if (movement == 2)
                                movement = 800;
                            if (movement == 3)
                                movement = 1000;
                            if (movement == 4)
                                movement = 1200;
                            if (movement == 5)
                                movement = 1400;
                        }
                    }
                    else //DEATH
                    {
                        // Death over 300 calls. An airborne reaper (Y below 67) drops 2 per call.
                        // Pose changes at 260, 220 and 200 shift it into place, and from 160 it is
                        // hidden one call in five.
                        death--;
                        if (pos.Y < 67) //AIR DEATH
                            pos.Y += 2;
                        if (death == 260)
                            sprite_rectangle = new Rectangle(18, 1217, 53, 33);
                        if (death == 220)
                        {
                            sprite_rectangle = new Rectangle(81, 1232, 54, 22);
                            pos.Y += 11;
                            pos.X -= .5f;
                        }
                        if (death == 200)
                        {
                            sprite_rectangle = new Rectangle(144, 1241, 55, 13);
                            pos.Y += 9;
                            pos.X -= .5f;
                        }
                        if (death <= 160 && death % 5 == 0)
                            sprite_rectangle = new Rectangle(0, 0, 0, 0);
                        else if (death <= 160)
                            sprite_rectangle = new Rectangle(144, 1241, 55, 13);
                    }
                    break;
                #endregion
                #region BigReaper
                case "bigreaper":
                    if (alive)
                    {
                        // 250-call cycle. movement runs out and is reset to 250 in the same call,
                        // so the 250 pose is set at once.
                        if (movement > 0)
                            movement--;
                        if (movement <= 0) //RANDOM ACTION TO FOLLOW
                            movement = 250;
                        if (movement == 250) //APPEAR
                            sprite_rectangle = new Rectangle(302, 715, 170, 179);
                        if (movement == 240) //SPIN
                            sprite_rectangle = new Rectangle(302, 915, 199, 179);
                        // At 230 it hides and moves to a random spot: Next(300, 800) gives X 300
                        // to 799, and Next(-400, -300) gives Y -400 to -301. It shows again at
                        // 190.
                        if (movement == 230) //DISSAPEAR
                        {
                            sprite_rectangle = new Rectangle(0, 0, 0, 0);
                            pos.X = new Random().Next(300, 800);
                            pos.Y = new Random().Next(-400, -300);
                        }
                        if (movement == 190)
                            sprite_rectangle = new Rectangle(302, 915, 199, 179);
                        if (movement == 170)
                            sprite_rectangle = new Rectangle(302, 715, 170, 179);
                        // Chooses the nearest alive player's centre as the target just before the
                        // signal calls.
                        if (movement == 50)
                        {
                            //SET UP
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive)
                                {
                                    if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target.X = p[x].pos.X + p[x].sprite_rectangle.Width / 2;
                                        move_target.Y = p[x].pos.Y + 5;
                                    }
                                }
                            }
                        }
                        // Five signal calls per cycle, at movement 40, 30, 20, 10 and 1.
                        if (movement == (50 - 10) || movement == (50 - 20) || movement == (50 - 30) || movement == (50 - 40) || movement == (50 - 49))
                            return true;
                    }
                    else
                    {
                        // Hidden one call in five while dying, with X and Y each jittering by -1,
                        // 0 or 1 per call.
                        death--;
                        if (death % 5 == 0)
                            sprite_rectangle = new Rectangle(0, 0, 0, 0);
                        else
                            sprite_rectangle = new Rectangle(302, 715, 170, 179);
                        pos.Y += new Random().Next(-1, 2);
                        pos.X += new Random().Next(-1, 2);
                    }
                    break;
                #endregion
                #region Turtle
                // movement starts at 0, so the first frame takes it to -1 and the reset below sets
                // 41. From then on it steps toward the target at 40 and 20 and fires at 3.
                case "turtle":
                    if (alive)
                    {
                        movement--;
                        if (movement == 40 || movement == 20)
                        {
                            //SET UP
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive)
                                {
                                    if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target.X = p[x].pos.X + p[x].sprite_rectangle.Width / 2;
                                        move_target.Y = p[x].pos.Y + 5;
                                    }
                                }
                            }
                            // Facing and the step compare the target with the turtle's centre,
                            // pos.X plus half the 199-wide rectangle (99), rather than with pos.X.
                            if (move_target.X > pos.X + sprite_rectangle.Width / 2)
                                reverse = SpriteEffects.FlipHorizontally;
                            else
                                reverse = SpriteEffects.None;
                            if (move_target.X <= pos.X + sprite_rectangle.Width / 2)
                                pos.X -= speed;
                            else
                                pos.X += speed;
                        }
                        if (movement <= 0) //RANDOM ACTION TO FOLLOW
                        {
                            movement = 41;
                            sprite_rectangle = new Rectangle(1440, 261, 199, 54);
                        }
                        if (movement == 20)
                            sprite_rectangle = new Rectangle(1440, 319, 199, 54);
                        if (movement == 3)
                            return true;
                    }
                    else
                    {
                        death--;
                        // Marks the turtle passive for the length of its death, and hides it one
                        // call in five.
                        passive = true;
                        if (death % 5 == 0)
                            sprite_rectangle = new Rectangle(0, 0, 0, 0);
                        else
                            sprite_rectangle = new Rectangle(1440, 319, 199, 54);
                    }
                    break;
                #endregion
                #region Bass
                case "bass":
                    if (alive)
                    {
                        // Reset every 100 calls. At that point it aims at the nearest alive
                        // player's centre and fixes the dash direction.
                        movement--;
                        if (movement <= 0) //RANDOM ACTION TO FOLLOW
                        {
                            sprite_rectangle = new Rectangle(1440, 187, 57, 28);
                            movement = 100;
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive)
                                {
                                    if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target = new Vector2(p[x].pos.X + p[x].sprite_rectangle.Width / 2, p[x].pos.Y + 5);
                                    }
                                }
                            }
                            if (move_target.X > pos.X)
                                reverse = SpriteEffects.FlipHorizontally;
                            else
                                reverse = SpriteEffects.None;
                            // Turns the target point into a unit direction from pos, so the dash
                            // below moves exactly speed per call along that line.
                            move_target -= pos;
                            move_target.Normalize();
                        }

                        if (movement == 80)
                            sprite_rectangle = new Rectangle(1440, 155, 57, 28);
                        // Dashes while movement is 59 down to 1: 59 calls of 4, 236 in total. The
                        // reset happens before this test when movement hits 0.
                        if (movement < 60)
                        {
                            pos += (move_target * speed);
                        }
                    }
                    else
                    {
                        death--;
                        // Turned over and passive while dying: it blinks one call in five and
                        // moves 1 in Y per call.
                        reverse = SpriteEffects.FlipVertically;
                        passive = true;
                        if (death % 5 == 0)
                            sprite_rectangle = new Rectangle(0, 0, 0, 0);
                        else
                            sprite_rectangle = new Rectangle(1440, 155, 57, 28);
                        pos.Y -= 1;
                    }
                    break;
                #endregion
                #region Octopus
                case "octopus":

                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            if (p[x].alive && p[x].dead == 0)
                            {
                                // Wakes when a living player at dead 0 is within the width
                                // argument less the octopus's own width (47).
                                if (Vector2.Distance(pos, p[x].pos) <= width - sprite_rectangle.Width)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        if (alive)
                        {
                            // Falls at half speed, 1.25 per call, until land is true.
                            if (!land)
                                pos.Y += speed / 2;
                            if (movement > 0)
                                movement--;
                            // 100-call cycle. The decrement stops at 0, so 0 is seen here and
                            // reset.
                            if (movement == 0) //RANDOM ACTION TO FOLLOW
                                movement = 100;
                            if (movement == 20)
                                sprite_rectangle = new Rectangle(1501, 115, 47, 37);
                            // Picks the nearest alive player at dead 0 and faces it. A tie or a
                            // nearer player found later only replaces the choice when strictly
                            // nearer.
                            if (movement == 10)
                            {
                                //SET UP
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive && p[x].dead == 0)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                                if (move_target.X > pos.X)
                                    reverse = SpriteEffects.FlipHorizontally;
                                else
                                    reverse = SpriteEffects.None;
                            }
                            // Signals at movement 1 and restores the rest pose, once per cycle.
                            if (movement == 1)
                            {
                                sprite_rectangle = new Rectangle(1440, 115, 47, 37);
                                return true;
                            }
                        }
                        else
                        {
                            // Dying octopus: turned over, passive, blinking, and moving 5 (speed *
                            // 2) per call in Y.
                            reverse = SpriteEffects.FlipVertically;
                            passive = true;
                            death--;
                            if (death % 5 == 0)
                                sprite_rectangle = new Rectangle(0, 0, 0, 0);
                            else
                                sprite_rectangle = new Rectangle(1440, 115, 47, 37);
                            pos.Y += speed * 2;
                        }
                    }
                    break;
                #endregion
                #region Hand
                case "hand":
                    if (alive)
                    {
                        // Counts down only at or below 200, so the marker values 500, 501, 1000
                        // and 1001 hold until their position is reached.
                        if (movement <= 200)
                            movement--;
                        if (movement <= 0)
                        {
                            // Next(1, 3) gives 1 or 2 with even odds: approach the nearest player,
                            // or do a claw sweep.
                            movement = new Random().Next(1, 3);
                            if (movement == 1) //MOVE TO PLAYER
                            {
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                                movement = 500;
                                // The target is 28 left of the player's X at the hand's own
                                // height, so this leg is purely horizontal.
                                move_target.X -= 28;
                                move_target.Y = pos.Y;
                            }
                            if (movement == 2) //CLAW ATTACK
                            {
                                movement = 1000;
                            }
                        }
                        // While at 500 the hand re-aims every call at the nearest alive player, so
                        // it follows a moving player.
                        if (movement == 500) //GO TO CLOSEST
                        {
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive)
                                {
                                    if (closest == 0)
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target = p[x].pos;
                                    }
                                    else
                                        if (Vector2.Distance(pos, p[x].pos) < closest)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                }
                            }
                            movement = 500;
                            move_target.X -= 28;
                            move_target.Y = pos.Y;
                            // Arrives once pos.X is within speed (3) of the target. It then heads
                            // for Y -1145 under marker 501.
                            if (pos.X >= move_target.X - speed && pos.X <= move_target.X + speed) //STRAIGHT UP
                            {
                                movement = 501;
                                move_target.Y = -1145;
                            }
                        }
                        if (movement == 501)
                        {
                            // Once near -1145 it turns back toward Y -1300 and waits a countdown
                            // of 50 to 99 calls.
                            if (pos.Y >= -1147)
                            {
                                move_target.Y = -1300;
                                movement = new Random().Next(50, 100);
                            }
                        }
                        if (movement == 1000) //CLAW ATTACK
                        {
                            // First leg of the claw sweep: go to its own side, 1200 when facing
                            // None or 1943 when flipped.
                            if (reverse == SpriteEffects.None)
                                move_target.X = 1200;
                            else
                                move_target.X = 1400 + 543;
                            if (pos.X >= move_target.X - speed && pos.X <= move_target.X + speed) //GO TO SIDE
                            {
                                movement = 1001;
                                move_target.Y = -1145;
                            }
                        }
                        // Second leg: sweep along Y -1145 to the opposite side. On arrival it
                        // heads back to Y -1300 on its own side with a 50-to-99-call countdown.
                        if (movement == 1001 && (move_target.Y > -1150))
                        {
                            if (reverse == SpriteEffects.None)
                                move_target.X = 1400 + 543;
                            else
                                move_target.X = 1200;
                            if (pos.X >= move_target.X - speed && pos.X <= move_target.X + speed)
                            {
                                move_target.Y = -1300;
                                if (reverse == SpriteEffects.None)
                                    move_target.X = 1200;
                                else
                                    move_target.X = 1400 + 543;
                                movement = new Random().Next(50, 100);
                            }
                        }
                        // Steering with a dead band: the hand stops within speed of the target on
                        // each axis. At pos.X 100 with target 102 and speed 3, neither test
                        // passes.
                        if (pos.Y < move_target.Y - speed)
                            pos.Y += speed;
                        if (pos.Y > move_target.Y + speed)
                            pos.Y -= speed;
                        if (pos.X < move_target.X - speed)
                            pos.X += speed;
                        if (pos.X > move_target.X + speed)
                            pos.X -= speed;
                    }
                    else
                    {
                        // Dying hand: 50 calls moving -1 in Y, then turned over at 250 and moving
                        // 4 per call the other way.
                        death--;
                        if (death == 250)
                            reverse = SpriteEffects.FlipVertically;
                        if (death > 250)
                            pos.Y -= 1;
                        else
                            pos.Y += 4;
                    }
                    break;
                #endregion
                #region Boss6 (Face)
                case "boss6":
                    if (alive)
                    {
                        // The cycle runs only while pos.Y is above -1405, which is just past the
                        // first target's -1400.
                        if (pos.Y > (-1400 - 5))
                        {
                            movement--;
                            if (movement <= 0)
                            {
                                // Next(0, 4) gives 0 to 3. On 2, one chance in four, movement
                                // becomes 201 and the call returns true at once; the next call
                                // reaches 200, sets that pose and counts down to the neutral pose
                                // at 100. Otherwise it goes straight to 100.
                                movement = new Random().Next(0, 4);
                                if (movement == 2)
                                {
                                    movement = 201;
                                    return true;
                                }
                                movement = 100;
                            }
                            if (movement == 100) //NEUTRAL FACE
                            {
                                sprite_rectangle = new Rectangle(1440, 4, 72, 65);
                                // New target within X 1400 to 1799 and Y -1400 to -1351.
                                move_target.X = 1400 + new Random().Next(0, 400);
                                move_target.Y = -1400 + new Random().Next(0, 50);
                            }
                            if (movement == 200)
                            {
                                sprite_rectangle = new Rectangle(1515, 4, 72, 65);
                            }
                        }
                        // Steering without a dead band. Within speed of the target both tests pass
                        // and the two steps cancel, so boss6 hovers in place. For example, at Y 0
                        // with target 0 and speed 2 it goes to 2 and back to 0, while at Y -10
                        // only the first test passes.
                        if (pos.Y < move_target.Y + speed)
                            pos.Y += speed;
                        if (pos.Y > move_target.Y - speed)
                            pos.Y -= speed;
                        if (pos.X < move_target.X + speed)
                            pos.X += speed;
                        if (pos.X > move_target.X - speed)
                            pos.X -= speed;
                    }
                    else
                    {
                        // Dying face: 50 calls moving -1 in Y, then 4 per call the other way, with
                        // X jittering by -1 to 1.
                        sprite_rectangle = new Rectangle(1590, 4, 72, 65);
                        death--;
                        if (death > 250)
                            pos.Y -= 1;
                        else
                            pos.Y += 4;
                        pos.X += new Random().Next(-1, 2);
                    }
                    break;
                #endregion
                #region Snake2
                case "snake2":
                    if (alive)
                    {
                        movement--;
                        if (movement <= 0)
                        {
                            // Next(0, 4) + 1 gives 1 to 4. A 1, one chance in four, starts the 400
                            // burrow routine; otherwise the 100 attack countdown starts.
                            movement = new Random().Next(0, 4) + 1;
                            if (movement == 1)
                                movement = 400;
                            else
                                movement = 100;
                        }
                        if (movement == 400)
                            sprite_rectangle = new Rectangle(465, 531, 24, 19);
                        if (movement == 380)
                            sprite_rectangle = new Rectangle(447, 531, 15, 15);
                        if (movement == 360)
                            sprite_rectangle = new Rectangle(0, 0, 0, 0);
                        // While hidden it moves to a random X from -5900 to -5301, then reappears
                        // over the poses at 299, 280 and 260.
                        if (movement == 310)
                            pos.X = -5900 + new Random().Next(0, 600);
                        if (movement == 299)
                            sprite_rectangle = new Rectangle(447, 531, 15, 15);
                        if (movement == 280)
                            sprite_rectangle = new Rectangle(465, 531, 24, 19);
                        if (movement == 260)
                            sprite_rectangle = new Rectangle(491, 531, 23, 24);
                        // Skips from 240 to 100, so after reappearing it goes straight into the
                        // attack countdown.
                        if (movement == 240)
                            movement = 100;
                        if (movement == 50)
                        {
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive)
                                {
                                    if (closest == 0)
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target = p[x].pos;
                                    }
                                    else
                                        if (Vector2.Distance(pos, p[x].pos) < closest)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                }
                            }
                            // Sets FlipHorizontally when the target is at lower X and None
                            // otherwise.
                            if (move_target.X < pos.X)
                                reverse = SpriteEffects.FlipHorizontally;
                            else
                                reverse = SpriteEffects.None;
                        }
                        // Three signal calls per attack, at 20, 15 and 10.
                        if (movement == 10 || movement == 15 || movement == 20)
                            return true;
                    }
                    else
                    {
                        // Dying snake: moves 0.5 in X per call, moves -1 in Y until death drops to
                        // 80 (220 calls from hurtme's 300), then moves 5 per call in Y.
                        sprite_rectangle = new Rectangle(555, 555, 45, 36);
                        death--;
                        if (death > 80)
                        {
                            pos.X += .5f;
                            pos.Y -= 1;
                        }
                        else
                        {
                            pos.X += .5f;
                            pos.Y += 5;
                        }
                    }
                    break;
                #endregion
                #region Snake
                case "snake":
                    if (alive)
                    {
                        // Moves 3 per call toward higher X until it reaches -6000, and only then
                        // starts choosing actions.
                        if (pos.X < -6000)
                            pos.X += speed;
                        else
                        {
                            if (movement <= 0)
                            {
                                // Y is snapped to 575 at each choice, so the ±1 and ±6 shifts
                                // below cannot accumulate.
                                if (pos.Y != 575)
                                    pos.Y = 575;
                                sprite_rectangle = new Rectangle(473, 572, 23, 24);
                                // Next(0, 2) + 1 gives 1 or 2 with even odds: rear up (200) or
                                // crawl (300 or 400).
                                movement = new Random().Next(0, 2) + 1;
                                if (movement == 1)
                                    movement = 200;
                                if (movement == 2)
                                {
                                    pos.Y -= 1;
                                    // Crawls toward the far end of its range: left of -5600 it
                                    // uses 300 and heads to -5250; otherwise it uses 400 and heads
                                    // to -5950.
                                    if (pos.X < -5600)
                                        movement = 300;
                                    else
                                        movement = 400;
                                }
                            }
                            // movement holds at 300 or 400 while crawling. On arrival the 1-unit Y
                            // shift is undone, the facing is set and movement goes to 0 to choose
                            // again.
                            if (movement == 300 && pos.X < -5250)
                            {
                                sprite_rectangle = new Rectangle(499, 571, 45, 25);
                                pos.X += speed;
                            }
                            if (movement == 300 && pos.X >= -5250)
                            {
                                pos.Y += 1;
                                sprite_rectangle = new Rectangle(473, 572, 23, 24);
                                reverse = SpriteEffects.FlipHorizontally;
                                movement = 0;
                            }
                            if (movement == 400 && pos.X > -5950)
                            {
                                sprite_rectangle = new Rectangle(499, 571, 45, 25);
                                pos.X -= speed;
                            }
                            if (movement == 400 && pos.X <= -5950)
                            {
                                pos.Y += 1;
                                sprite_rectangle = new Rectangle(473, 572, 23, 24);
                                reverse = SpriteEffects.None;
                                movement = 0;
                            }
                            // Rear-up routine of 100 calls. The 6 shift in Y at 199 is undone at
                            // 110, and the nearest alive player is recorded at 130.
                            if (movement > 100 && movement <= 200)
                            {
                                movement--;
                                if (movement == 199)
                                {
                                    pos.Y -= 6;
                                    sprite_rectangle = new Rectangle(447, 564, 23, 30);
                                }
                                if (movement == 130)
                                {
                                    float closest = 0;
                                    for (int x = 0; x < 4; x++)
                                    {
                                        if (p[x].alive)
                                        {
                                            if (closest == 0)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                            else
                                                if (Vector2.Distance(pos, p[x].pos) < closest)
                                                {
                                                    closest = Vector2.Distance(pos, p[x].pos);
                                                    move_target = p[x].pos;
                                                }
                                        }
                                    }
                                }
                                if (movement == 110)
                                {
                                    pos.Y += 6;
                                    sprite_rectangle = new Rectangle(473, 572, 23, 24);
                                }
                                if (movement == 100)
                                    movement = 0;
                            }
                        }
                        // Signals at 120, 115 and 110 of the rear-up.
                        if (movement == 120 || movement == 115 || movement == 110)
                            return true;
                    }
                    else
                    {
                        // Dying snake mirrors the snake2 death but moves 0.5 per call toward lower
                        // X.
                        sprite_rectangle = new Rectangle(555, 555, 45, 36);
                        death--;
                        if (death > 80)
                        {
                            pos.X -= .5f;
                            pos.Y -= 1;
                        }
                        else
                        {
                            pos.X -= .5f;
                            pos.Y += 5;
                        }
                    }
                    break;
                #endregion
                #region Cloud
                case "cloud":
                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            if (p[x].alive && p[x].dead == 0)
                            {
                                // Wakes when a living player at dead 0 is closer than the width
                                // argument.
                                if (Vector2.Distance(pos, p[x].pos) < width)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        if (alive)
                        {
                            movement--;
                            // 150-call cycle: at each reset the cloud records the nearest alive
                            // player's pos.
                            if (movement <= 0)
                            {
                                //SET UP
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                                movement = 150;
                            }
                            // 127 equals the cloud's rectangle width. This branch runs while the
                            // target lies more than that beyond pos.X on the high-X side, and the
                            // cloud advances only while the gap is over 300.
                            if (move_target.X > pos.X + 127)
                            {
                                if (move_target.X > pos.X + 300)
                                    pos.X += speed;
                                reverse = SpriteEffects.None;
                                // Follows target.Y at 1.5 per call. When the target is within
                                // about 10 in Y, the two steps cancel and it holds.
                                if (move_target.Y < ((pos.Y + 10) - speed))
                                    pos.Y -= speed;
                                if (move_target.Y > ((pos.Y - 10) + speed))
                                    pos.Y += speed;
                                if (movement == 100)
                                    sprite_rectangle = new Rectangle(482, 626, 127, 61);
                                // Moves 1 per call toward lower X for the 20 calls from 100 to 81.
                                if (movement > 80 && movement <= 100)
                                    pos.X -= 1;
                                if (movement == 60)
                                    sprite_rectangle = new Rectangle(615, 626, 127, 61);
                                // Jitters by -1 to 1 on each axis for the 31 calls from 60 to 30.
                                if (movement >= 30 && movement <= 60)
                                {
                                    pos.Y += new Random().Next(-1, 2);
                                    pos.X += new Random().Next(-1, 2);
                                }
                                if (movement == 29)
                                    sprite_rectangle = new Rectangle(351, 626, 127, 61);
                                // Two signal calls per cycle, at 60 and 40, while the target is
                                // ahead.
                                if (movement == 60 || movement == 40)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                // When the target is not far enough ahead, the cloud turns and
                                // moves 3 per call (speed * 2) toward lower X.
                                sprite_rectangle = new Rectangle(351, 626, 127, 61);
                                reverse = SpriteEffects.FlipHorizontally;
                                pos.X -= speed * 2;
                            }
                        }
                        else
                        {
                            // Dying cloud: blinks one call in five, moves -4 per call in Y and
                            // jitters X by -2 to 2.
                            death--;
                            if (death % 5 == 0)
                                sprite_rectangle = new Rectangle(0, 0, 0, 0);
                            else
                                sprite_rectangle = new Rectangle(351, 626, 127, 61);
                            pos.Y -= 4;
                            pos.X += new Random().Next(-2, 3);
                        }
                    }
                    break;
                #endregion
                #region Boss4
                case "boss4":
                    if (alive)
                    {
                        // Moves toward Y -250 by speed (1) per call, then stays there.
                        if (pos.Y < -250)
                            pos.Y += speed;
                        movement--;
                        // Horizontal steering with a dead band of speed around move_target.X.
                        if (move_target.X < (pos.X - speed))
                            pos.X -= speed;
                        if (move_target.X > (pos.X + speed))
                            pos.X += speed;
                        if (movement <= 0)
                        {
                            // New cycle of 150 to 349 calls with a target X from 4750 to 5339.
                            movement = 100 + new Random().Next(50, 250);
                            move_target.X = 4400 + 350 + (new Random().Next(0, 590));
                        }
                        if (movement == 100)
                        {
                            sprite_rectangle = new Rectangle(1266, 0, 151, 78);
                        }
                        // Three signal calls per cycle, at 40, 35 and 30, between the pose changes
                        // at 100 and 20.
                        if (movement == 40 || movement == 35 || movement == 30)
                            return true;
                        if (movement == 20)
                        {
                            sprite_rectangle = new Rectangle(1113, 0, 151, 78);
                        }
                    }
                    else
                    {
                        // Dying boss4 moves -2 per call in Y with X jitter.
                        death--;
                        pos.Y -= 2;
                        pos.X += new Random().Next(-1, 2);
                    }
                    break;
                #endregion
                #region Broc
                case "broc":
                    if (alive)
                    {
                        // Moves toward Y -275 by speed (2.5) per call; the routines below run only
                        // after that.
                        if (pos.Y < -275)
                            pos.Y += speed;
                        else
                        {
                            if (movement == 0)
                            {
                                // Next(1, 4) gives 1 to 3 with equal odds: chase (100), sweep left
                                // then right (500) or sweep right then left (600).
                                movement = new Random().Next(1, 4); //CHOOSE WHAT TO DO, MOVE TO PLAYER OR CLAW
                                if (movement == 1)
                                    movement = 100;
                                if (movement == 2)
                                    movement = 500;
                                if (movement == 3)
                                    movement = 600;
                            }
                            // broc counts up: the increment at the end of this block turns 100
                            // into 101. The chase therefore runs while movement is 100 to 150, 51
                            // calls.
                            if (movement == 100) //DEFAULT MOVE TO PLAYER
                            {
                                land = false;
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                            }
                            if (movement >= 100 && movement <= 150)
                            {
                                // Steps 5 per call (speed * 2) toward the target. Within 5 of it
                                // both tests pass and cancel: at X 100 with target 102 it goes to
                                // 105 and back to 100, ending on the second pose.
                                if (move_target.X > (pos.X - speed * 2))
                                {
                                    pos.X += speed * 2;
                                    sprite_rectangle = new Rectangle(1196, 491, 105, 196);
                                }
                                if (move_target.X < (pos.X + speed * 2))
                                {
                                    pos.X -= speed * 2;
                                    sprite_rectangle = new Rectangle(1083, 491, 105, 196);
                                }
                            }
                            // 151 to 290, 140 calls: moves by speed in Y while land is false, then
                            // holds the standing pose.
                            if (movement > 150 && movement <= 290) //GO UP
                            {
                                if (!land)
                                {
                                    sprite_rectangle = new Rectangle(963, 491, 106, 196);
                                    pos.Y += speed;
                                }
                                else
                                    sprite_rectangle = new Rectangle(849, 491, 106, 196);
                            }
                            // 291 to 430, 140 calls: moves back toward Y -275. The six signal
                            // values below fall in this stretch.
                            if (movement > 290 && movement <= 430) //GO DOWN
                            {
                                sprite_rectangle = new Rectangle(849, 491, 106, 196);
                                if (pos.Y > (-275 + speed))
                                    pos.Y -= speed;
                            }
                            // 431 becomes -1 and the increment below makes it 0, so the next call
                            // chooses a new routine.
                            if (movement == 431)
                            {
                                movement = -1; //FINISH HERE    
                            }
                            // The decrement cancels the increment below and holds movement at 500
                            // while broc walks left to X 3150; it then advances to 501. Clearing
                            // land sets up the fall that follows.
                            if (movement == 500) //CLAW LEFT, CLAW MOVE TO RIGHT, CLAW RIGHT WHEN REACH END, CLAW FALL
                            {
                                if (3150 < pos.X)
                                {
                                    pos.X -= speed;
                                    sprite_rectangle = new Rectangle(1083, 491, 105, 196);
                                    movement--;
                                }
                                land = false;
                            }
                            // Falls by speed while land is false, holding at 501. The first call
                            // with land true advances it to 502.
                            if (movement == 501)
                            {
                                if (land == false)
                                {
                                    pos.Y += speed;
                                    sprite_rectangle = new Rectangle(963, 491, 106, 196);
                                    movement--;
                                }
                            }
                            // Walks right to X 3800, holding at 502, then flips a coin. 290 is
                            // incremented to 291, which starts the return toward Y -275; 601 is
                            // incremented to 602, which starts a walk back left.
                            if (movement == 502)
                            {
                                if (pos.X < (3800))
                                {
                                    pos.X += speed;
                                    sprite_rectangle = new Rectangle(1196, 491, 105, 196);
                                    movement--;
                                }
                                else
                                {
                                    if (new Random().Next(0, 2) == 1)
                                        movement = 290; //go to center the other way
                                    else
                                        movement = 601;//move randomly
                                }
                            }
                            // Mirror of the 500 routine: walk right to 3800, fall at 601, walk
                            // left to 3150 at 602, then either the return (290) or 501, which is
                            // incremented to 502 and walks right again.
                            if (movement == 600) //WILL MOVE TO RANDOM SPOT WHEN CLAW ATTACK CHOSEN, CHOOSE WHERE TO START CLAWS
                            {
                                land = false;
                                if (pos.X < (3800))
                                {
                                    pos.X += speed;
                                    sprite_rectangle = new Rectangle(1196, 491, 105, 196);
                                    movement--;
                                }
                            }
                            if (movement == 601)
                            {
                                if (land == false)
                                {
                                    pos.Y += speed;
                                    sprite_rectangle = new Rectangle(963, 491, 106, 196);
                                    movement--;
                                }
                            }
                            if (movement == 602)
                            {
                                if (3150 < pos.X)
                                {
                                    pos.X -= speed;
                                    sprite_rectangle = new Rectangle(1083, 491, 105, 196);
                                    movement--;
                                }
                                else
                                {
                                    if (new Random().Next(0, 2) == 1)
                                        movement = 290; //go to center the other way
                                    else
                                        movement = 501;//move randomly
                                }
                            }
                            // The per-call step of broc's counter. The hold branches above
                            // decrement first so the two cancel.
                            movement++;
                            // Six signal calls during the return phase, each taking the nearest
                            // alive player's pos as the new target.
                            if (movement == 340 || movement == 360 || movement == 400 || movement == 380 ||
                                movement == 410 || movement == 390)
                            {
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // Dying broc: 50 calls turned over moving -1 in Y, then upright and moving
                        // 4 per call in Y.
                        death--;
                        if (death > 150)
                        {
                            reverse = SpriteEffects.FlipVertically;
                            sprite_rectangle = new Rectangle(1314, 491, 106, 196);
                            pos.Y -= 1;
                        }
                        if (!(death > 150))
                        {
                            reverse = SpriteEffects.None;
                            pos.Y += 4;
                        }
                    }
                    break;
                #endregion
                #region Strawberry
                case "strawberry":
                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            if (p[x].alive && p[x].dead == 0)
                            {
                                if (Vector2.Distance(pos, p[x].pos) < width)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        if (alive)
                        {
                            // Moves 1.5 per call on X in the facing direction on every call,
                            // whether rising or falling.
                            if (reverse == SpriteEffects.None)
                                pos.X -= speed;
                            else
                                pos.X += speed;
                            // Rises 1.5 per call for jump_range calls: 75 on the first jump and
                            // 120 on later ones. It then clears land and falls until land is true.
                            if (jumping)
                            {
                                sprite_rectangle = new Rectangle(187, 477, 72, 92);
                                pos.Y -= speed;
                                jump_range--;
                                if (jump_range <= 0)
                                {
                                    jumping = false;
                                    land = false;
                                }
                            }
                            else
                            {
                                sprite_rectangle = new Rectangle(269, 477, 73, 87);
                                pos.Y += speed;
                                // On landing it jumps again at once and turns toward the nearest
                                // alive player.
                                if (land)
                                {
                                    jumping = true;
                                    jump_range = 80;
                                    float closest = 0;
                                    for (int x = 0; x < 4; x++)
                                    {
                                        if (p[x].alive)
                                        {
                                            if (closest == 0)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                            else
                                                if (Vector2.Distance(pos, p[x].pos) < closest)
                                                {
                                                    closest = Vector2.Distance(pos, p[x].pos);
                                                    move_target = p[x].pos;
                                                }
                                        }
                                    }
                                    if (move_target.X > pos.X)
                                        reverse = SpriteEffects.FlipHorizontally;
                                    else
                                        reverse = SpriteEffects.None;
                                }
                            }
                        }
                        else
                        {
                            // Dying strawberry holds one pose and moves 0.5 per call in Y.
                            death--;
                            sprite_rectangle = new Rectangle(347, 498, 85, 67);
                            pos.Y += .5f;
                        }
                    }
                    break;
                #endregion
                #region Tomato
                case "tomato":
                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            if (p[x].alive && p[x].dead == 0)
                            {
                                // Wakes when a living player at dead 0 is closer than the width
                                // argument.
                                if (Vector2.Distance(pos, p[x].pos) < width)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        if (alive)
                        {
                            // Below Y -350 it is moved 1 per call toward -350.
                            if (pos.Y < (-350))
                                pos.Y += 1;
                            movement--;
                            // 300-call cycle: reset_land is set and the nearest alive player is
                            // recorded.
                            if (movement <= 0)
                            {
                                reset_land = true;
                                movement = 300;
                                //SET UP
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                            }
                            // For 99 calls (299 to 201) it closes on the target X at 3 per call.
                            // Within 3 of it, the two steps cancel.
                            if (movement > 200)
                            {
                                if (pos.X < move_target.X)
                                    pos.X += speed;
                                if (pos.X > move_target.X)
                                    pos.X -= speed;
                            }
                            // From 200 on it drops until it lands or goes low enough, then rises
                            // back.
                            if (movement == 200)
                                reset_land = false;
                            // Low enough means the bottom edge, pos.Y + 72, is past 100, which
                            // happens once pos.Y is above 28.
                            if (land || pos.Y + sprite_rectangle.Height > 100)
                                reset_land = true;
                            if (movement < 200 && reset_land == false)
                                pos.Y += speed;
                            // Rises by speed per call, but not past Y -250.
                            if (movement < 200 && reset_land == true && pos.Y > -250)
                                pos.Y -= speed;
                        }
                        else
                        {
                            // Dying tomato holds one pose and moves 0.5 per call in Y.
                            death--;
                            sprite_rectangle = new Rectangle(0, 477, 83, 86);
                            pos.Y += .5f;
                        }
                    }
                    break;
                #endregion
                #region Banana
                case "banana":
                    if (alive)
                    {
                        // Falls by speed (2.5) per call until land is true.
                        if (!land)
                        {
                            sprite_rectangle = new Rectangle(0, 580, 22, 41);
                            pos.Y += speed;
                        }
                        if (land)
                        {
                            // 25-call walk cycle. At 25 it turns toward the nearest alive player,
                            // and at 20, 15, 10 and 5 it changes pose.
                            movement--;
                            if (movement <= 0)
                            {
                                movement = 25;
                            }
                            switch (movement)
                            {
                                case (25):
                                    float closest = 0;
                                    for (int x = 0; x < 4; x++)
                                    {
                                        if (p[x].alive)
                                        {
                                            if (closest == 0)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                            else
                                                if (Vector2.Distance(pos, p[x].pos) < closest)
                                                {
                                                    closest = Vector2.Distance(pos, p[x].pos);
                                                    move_target = p[x].pos;
                                                }
                                        }
                                    }
                                    if (move_target.X > pos.X)
                                        reverse = SpriteEffects.FlipHorizontally;
                                    else
                                        reverse = SpriteEffects.None;
                                    sprite_rectangle = new Rectangle(0, 580, 22, 41);
                                    break;
                                case (20):
                                    sprite_rectangle = new Rectangle(37, 580, 18, 41);
                                    break;
                                case (15):
                                    sprite_rectangle = new Rectangle(69, 580, 32, 41);
                                    break;
                                case (10):
                                    sprite_rectangle = new Rectangle(109, 580, 18, 41);
                                    break;
                                case (5):
                                    sprite_rectangle = new Rectangle(142, 580, 35, 41);
                                    break;
                            }
                            // Walks 2.5 per call in the facing direction on every landed call.
                            if (reverse == SpriteEffects.None)
                                pos.X -= speed;
                            else
                                pos.X += speed;
                        }
                    }
                    else
                    {
                        // Death of 100 calls, with pose changes and position shifts at 99 and 70.
                        land = true;
                        death--;
                        if (death == 99)
                        {
                            pos.Y += 6;
                            sprite_rectangle = new Rectangle(190, 586, 39, 35);
                        }
                        if (death == 70)
                        {
                            pos.X -= 20;
                            pos.Y += 21;
                            sprite_rectangle = new Rectangle(237, 606, 59, 14);
                        }
                    }
                    break;
                #endregion
                #region Boss3
                case "boss3":
                    if (alive)
                    {
                        // While counting down, boss3 drifts 0.5 per call toward X 3800 and hovers
                        // in Y around move_target.Y - 150, with the same cancelling steps as
                        // floater.
                        if (movement > 0)
                        {
                            movement--;
                            if (pos.X < 3800)
                                pos.X += .5f;
                            if (pos.Y < (move_target.Y - 150) + speed)
                                pos.Y += speed;
                            if (pos.Y > (move_target.Y - 150) - speed)
                                pos.Y -= speed;
                        }
                        // 200-call cycle. movement only reaches 0 through the decrement above.
                        if (movement == 0)
                            movement = 200;
                        // At 100 it records the nearest alive player at dead 0 and signals. The
                        // return skips the other signal test, so the signals per cycle are 100,
                        // 50, 40 and 30.
                        if (movement == 100)
                        {
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive && p[x].dead == 0)
                                {
                                    if (closest == 0)
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target = p[x].pos;
                                    }
                                    else
                                        if (Vector2.Distance(pos, p[x].pos) < closest)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                }
                            }
                            return true;
                        }
                        if (movement == 40 || movement == 30 || movement == 50)
                            return true;
                    }
                    else
                    {
                        // Dying boss3: 50 calls moving -1 in Y, then turned over and moving 3 per
                        // call in Y.
                        death--;
                        if (death > 150)
                            pos.Y -= 1;
                        if (!(death > 150))
                        {
                            reverse = SpriteEffects.FlipVertically;
                            pos.Y += 3;
                        }
                    }
                    break;
                #endregion
                #region Box
                case "box":
                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            if (p[x].alive && p[x].dead == 0)
                            {
                                // Uses a fixed 400 rather than the width argument.
                                if (Vector2.Distance(pos, p[x].pos) < 400)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        if (alive)
                        {
                            movement--;
                            // The decrement comes first, so the first active call lands on 259.
                            switch (movement)
                            {

                                case (259):
                                    sprite_rectangle = new Rectangle(110, 206, 5, 35);
                                    break;
                                case (230):
                                    // The 5 and 12 shifts on X are added back by the death poses
                                    // at 50 and 20.
                                    pos.X -= 5;
                                    sprite_rectangle = new Rectangle(117, 206, 15, 35);
                                    break;
                                case (210):
                                    pos.X -= 12;
                                    sprite_rectangle = new Rectangle(133, 206, 39, 35);
                                    break;
                                // After 0 it loops from 200: the retarget at 151 and the signals
                                // at 150, 130 and 110 repeat, while the opening poses at 259, 230
                                // and 210 do not.
                                case (0):
                                    movement = 200;
                                    break;
                                case (151):
                                    float closest = 0;
                                    for (int x = 0; x < 4; x++)
                                    {
                                        if (p[x].alive && p[x].dead == 0)
                                        {
                                            if (closest == 0)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                            else
                                                if (Vector2.Distance(pos, p[x].pos) < closest)
                                                {
                                                    closest = Vector2.Distance(pos, p[x].pos);
                                                    move_target = p[x].pos;
                                                }
                                        }
                                    }
                                    break;
                                case (150):
                                    return true;
                                case (130):
                                    return true;
                                case (110):
                                    return true;
                            }
                        }
                        else
                        {
                            death--;
                            // Death of 60 calls replays the opening in reverse: poses at 50 and 20
                            // with X moved back by 12 and 5.
                            if (death == 50)
                            {
                                pos.X += 12;
                                sprite_rectangle = new Rectangle(117, 206, 15, 35);
                            }
                            if (death == 20)
                            {
                                pos.X += 5;
                                sprite_rectangle = new Rectangle(110, 206, 5, 35);
                            }
                        }
                    }
                    break;
                #endregion
                #region Burn
                case "burn":
                    if (alive)
                    {
                        // The counter is frozen at 70 and 71, so a burn does not count down until
                        // its landed loop starts.
                        if (movement < 70)
                            movement--;
                        // First call: aims at the nearest alive player's centre, turns that into a
                        // unit direction, takes one step of 3 and moves to 71 to wait.
                        if (movement == 70)
                        {
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive)
                                {
                                    if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target = new Vector2(p[x].pos.X + p[x].sprite_rectangle.Width / 2, p[x].pos.Y + 5);
                                    }
                                }
                            }
                            move_target -= pos;
                            move_target.Normalize();
                            pos += (move_target * speed);
                            movement = 71;
                        }
                        // Landed loop. 71 becomes 38 on the first call, and the decrement then
                        // runs it down past the pose at 19 to 0, which resets to 60. From then on
                        // each 60-call loop shows poses at 59, 39 and 19.
                        if (reset_land)
                        {
                            land = true;
                            switch (movement)
                            {
                                case (71):
                                    movement = 38;
                                    break;
                                case (59):
                                    pos.Y -= 18;
                                    pos.X -= 10;
                                    sprite_rectangle = new Rectangle(946, 381, 133, 56);
                                    break;
                                case (39):
                                    pos.Y += 6;
                                    pos.X += 8;
                                    sprite_rectangle = new Rectangle(1091, 387, 125, 50);
                                    break;
                                case (19):
                                    pos.Y += 12;
                                    pos.X += 2;
                                    sprite_rectangle = new Rectangle(1228, 399, 123, 38);
                                    break;
                                case (0):
                                    movement = 60;
                                    break;
                            }
                        }
                        // Until land is true it keeps flying along the fixed direction. On the
                        // first landed call it shifts by (-31, +38), takes the landed pose and
                        // sets reset_land, which starts the loop above on the next call.
                        if (!land && !reset_land)
                            pos += (move_target * speed);
                        else if (land && !reset_land)
                        {
                            pos.Y += 38;
                            pos.X -= 31;
                            sprite_rectangle = new Rectangle(1091, 387, 125, 50);
                            reset_land = true;
                        }
                    }
                    else
                    {
                        // Dead burns only count down.
                        death--;
                    }
                    break;
                #endregion
                #region Boss1 Claw
                case "claw":
                    if (active)
                    {
                        if (alive)
                        {
                            movement--;
                            // Above 101 the claw slides 4 per call toward lower X.
                            if (movement > 101)
                                pos.X -= 4;
                            else
                            {
                                // Arriving at 101 with Y exactly -80 skips to 25, so only the last
                                // part of the bob runs before the cycle restarts.
                                if (movement == 101 && pos.Y == -80)
                                    movement = 25;
                                // Bob cycle. From 101, Y moves +1 per call while movement is above
                                // 50 and -1 per call at 50 and below, then resets to 101 at 0.
                                if (movement <= 0)
                                    movement = 101;
                                if (movement > 50)
                                    pos.Y += 1;
                                if (!(movement > 50))
                                    pos.Y -= 1;
                            }
                        }
                        else
                        {
                            // A dead claw moves 4 per call in Y.
                            death--;
                            pos.Y += 4;
                        }
                    }
                    break;
                #endregion
                #region Boss1 (Floater)
                case "floater":
                    if (active)
                    {
                        if (alive)
                        {
                            if (movement > 0)
                                movement--;
                            // 200-call cycle. The decrement stops at 0, so 0 is reset here, and
                            // the descent branch needs a value above 200 that this branch does not
                            // set.
                            if (movement == 0)
                                movement = 200;
                            if (movement > 200)
                                pos.Y += 2;
                            else
                            {
                                if (movement == 200)
                                {
                                    // With the 179-wide rectangle this is Next(-200, 421), a
                                    // target X from -200 to 420.
                                    move_target.X = new Random().Next(-200, 600 - sprite_rectangle.Width);
                                    if (move_target.X > pos.X)
                                        reverse = SpriteEffects.FlipHorizontally;
                                    else
                                        reverse = SpriteEffects.None;
                                }
                                // Within speed (2) of the target both tests pass and cancel: at X
                                // 100 with target 101 it goes to 102 and back to 100, so it hovers
                                // there.
                                if (pos.X < move_target.X + speed)
                                    pos.X += speed;
                                if (pos.X > move_target.X - speed)
                                    pos.X -= speed;
                                // Signals at 200, 160, 120, 80 and 40, five times per cycle.
                                if (movement % 40 == 0)
                                    return true;
                            }
                        }
                        else
                        {
                            // A dead floater moves -0.5 per call in Y with X jitter.
                            pos.Y -= .5f;
                            pos.X += new Random().Next(-1, 2);
                            death--;
                        }
                    }
                    break;
                #endregion
                #region Boss2
                case "boss2":
                    if (active)
                    {
                        if (alive)
                        {
                            if (movement > 0)
                                movement--;
                            if (movement == 0)
                            {
                                // At 0 there is one chance in three (Next(0, 3) == 2) of a dive at
                                // the nearest alive player, 77 to the left of its X. Otherwise a
                                // 200-call wander starts.
                                if (new Random().Next(0, 3) == 2)
                                {
                                    movement = -350;
                                    float closest = 0;
                                    for (int x = 0; x < 4; x++)
                                    {
                                        if (p[x].alive)
                                        {
                                            if (closest == 0)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                            else
                                                if (Vector2.Distance(pos, p[x].pos) < closest)
                                                {
                                                    closest = Vector2.Distance(pos, p[x].pos);
                                                    move_target = p[x].pos;
                                                }
                                        }
                                    }
                                    move_target.X -= 77;
                                }
                                else
                                    movement = 200;
                            }
                            if (movement > 200)
                                pos.Y += 2;
                            else
                            {
                                // The dive counts up from -350. For 99 calls it steps X toward the
                                // target and moves -3 in Y. For the 200 calls from -250 to -51 it
                                // moves +2 in Y only while Y is below -412. For the last 51 calls
                                // it moves -6 per call. The general steering below also runs on
                                // every dive call.
                                if (movement < 0)
                                {
                                    movement++;
                                    if (movement < (-250))
                                    {
                                        if (pos.X < move_target.X + speed)
                                            pos.X += speed;
                                        if (pos.X > move_target.X - speed)
                                            pos.X -= speed;
                                        pos.Y -= 3;
                                    }
                                    if (movement < -50 && movement >= (-250))
                                    {
                                        if (pos.Y < -412)
                                            pos.Y += 2;
                                    }
                                    if (!(movement < -50))
                                        pos.Y -= 6;
                                }
                                if (movement == 200) //PICK RANDOM POINT THE ON MAP
                                {
                                    // Random wander point with X from -1900 to -1301 and Y from
                                    // -700 to -501.
                                    move_target.X = new Random().Next(-1900, -1300);
                                    move_target.Y = new Random().Next(-700, -500);
                                }
                                // Steps without a dead band; within speed of the target the two
                                // steps cancel on each axis.
                                if (pos.X < move_target.X + speed)
                                    pos.X += speed;
                                if (pos.X > move_target.X - speed)
                                    pos.X -= speed;
                                if (pos.Y < move_target.Y + speed)
                                    pos.Y += speed;
                                if (pos.Y > move_target.Y - speed)
                                    pos.Y -= speed;
                                // Within the wander (1 to 200) the one multiple of 130 is 130, so
                                // there is one signal per cycle.
                                if (movement > 0 && movement % 130 == 0)
                                    return true;
                                if (movement == 160)
                                    sprite_rectangle = new Rectangle(1225, 196, 166, 173);
                                if (movement == 100)
                                    sprite_rectangle = new Rectangle(1054, 196, 166, 173);
                            }
                        }
                        else
                        {
                            // A dead boss2 moves -1.25 per call in Y with X jitter from -5 to 5.
                            pos.Y -= 1.25f;
                            pos.X += new Random().Next(-5, 6);
                            death--;
                        }
                    }
                    break;
                #endregion
                #region Blob
                case "blob":
                    if (alive)
                    {
                        if (land)
                        {
                            // Runs once per landing: a 12 shift in Y and the slower walking speed.
                            // Falling clears reset_land, so the next landing repeats it.
                            if (reset_land == false)
                            {
                                reset_land = true;
                                pos.Y += 12;
                                speed = 2;
                            }
                            sprite_rectangle = new Rectangle(879, 269, 23, 10);
                            movement--;
                            // 400-call cycle. The turn toward the nearest alive player happens at
                            // 400.
                            if (movement <= 0)
                            {
                                movement = 400;
                            }

                            switch (movement)
                            {
                                case (400):
                                    float closest = 0;
                                    for (int x = 0; x < 4; x++)
                                    {
                                        if (p[x].alive)
                                        {
                                            if (closest == 0)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                            else
                                                if (Vector2.Distance(pos, p[x].pos) < closest)
                                                {
                                                    closest = Vector2.Distance(pos, p[x].pos);
                                                    move_target = p[x].pos;
                                                }
                                        }
                                    }
                                    if (move_target.X > pos.X)
                                        reverse = SpriteEffects.FlipHorizontally;
                                    else
                                        reverse = SpriteEffects.None;
                                    break;
                            }
                            // Walks 2 per call in the facing direction on every landed call.
                            if (reverse == SpriteEffects.None)
                                pos.X -= speed;
                            else
                                pos.X += speed;
                        }
                        else
                        {
                            // Falling sets movement to 1, so the first landed call counts it to 0,
                            // resets to 400 and retargets at once.
                            speed = 3;
                            reset_land = false;
                            sprite_rectangle = new Rectangle(860, 257, 11, 22);
                            pos.Y += speed;
                            movement = 1;
                        }
                    }
                    else
                    {
                        // Death of 20 calls: one pose until death drops to 10, then a second.
                        death--;
                        if (death > 10)
                            sprite_rectangle = new Rectangle(906, 264, 13, 15);
                        else
                            sprite_rectangle = new Rectangle(923, 264, 13, 15);
                    }
                    break;
                #endregion
                #region Boss1 (Dragon)
                case "boss1":
                    // The first call only wakes boss1 and sets 251; the descent starts on the next
                    // call.
                    if (active == false)
                    {
                        active = true;
                        movement = 251;
                    }
                    else if (alive)
                    {
                        if (movement > 0)
                            movement--;
                        // Moves +1 per call in Y for 50 calls (250 to 201).
                        if (movement > 200)
                            pos.Y += 1;
                        else
                        {
                            // The shifts at 60 and 31 cancel: -16 and +1, then +16 and -1.
                            if (movement == 60)
                            {
                                pos.Y -= 16;
                                pos.X += 1;
                                sprite_rectangle = new Rectangle(0, 206, 104, 95);
                            }
                            // 200-call cycle. The decrement stops at 0, so 0 is reset here.
                            if (movement == 0)
                                movement = 200;
                            if (movement == 31)
                            {
                                pos.Y += 16;
                                pos.X -= 1;
                                sprite_rectangle = new Rectangle(0, 302, 103, 111);
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive && p[x].dead == 0)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                            }
                            // Signals on six calls in a row, 30 down to 25, after recording the
                            // nearest alive player at dead 0.
                            if (movement <= 30 && movement >= 25)
                                return true;
                        }
                    }
                    else
                    {
                        // A dead boss1 moves -1 per call in Y.
                        death--;
                        pos.Y -= 1;
                    }
                    break;
                #endregion
                #region Dragon
                case "dragon":
                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            if (p[x].alive && p[x].dead == 0)
                            {
                                // Wakes when a living player at dead 0 is within width + 344
                                // (twice the 172-wide rectangle) and also within height.
                                if (Vector2.Distance(pos, p[x].pos) <= width + (sprite_rectangle.Width * 2) &&
                                    Vector2.Distance(pos, p[x].pos) <= height)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        if (alive)
                        {
                            if (movement > 0)
                                movement--;
                            // The pose shifts at 60 and 20 cancel: +2 and +8, then -2 and -8.
                            if (movement == 60)
                            {
                                pos.Y += 2;
                                pos.X += 8;
                                sprite_rectangle = new Rectangle(659, 174, 164, 116);
                            }
                            // 100-call cycle. The decrement stops at 0, so 0 is reset here.
                            if (movement == 0)
                                movement = 100;
                            if (movement == 20)
                            {
                                pos.Y -= 2;
                                pos.X -= 8;
                                sprite_rectangle = new Rectangle(658, 292, 172, 118);
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive && p[x].dead == 0)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                                if (move_target.X > pos.X)
                                    reverse = SpriteEffects.FlipHorizontally;
                                else
                                    reverse = SpriteEffects.None;
                                // Signals once per cycle when the nearest player is under 400 away
                                // and pos.Y - target.Y lies between -236 and 118, twice the 118
                                // height on one side and once on the other.
                                if (closest < 400 && (pos.Y - move_target.Y >= -sprite_rectangle.Height * 2 && pos.Y - move_target.Y <= sprite_rectangle.Height))
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            death--;

                            // Dying dragon switches pose one call in five and moves 1 per call in
                            // Y.
                            if (death % 5 == 0)
                                sprite_rectangle = new Rectangle(659, 174, 164, 116);
                            else
                                sprite_rectangle = new Rectangle(658, 292, 172, 118);
                            pos.Y += 1;
                        }
                    }
                    break;
                #endregion
                #region Mermaid
                case "mermaid":
                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            if (p[x].alive && p[x].dead == 0)
                            {
                                // Wakes when a living player at dead 0 is closer than both width
                                // and height.
                                if (Vector2.Distance(pos, p[x].pos) < width &&
                                    Vector2.Distance(pos, p[x].pos) < height)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        if (alive)
                        {
                            if (movement > 0)
                                movement--;
                            // Back to the rest pose at 60 and at the cycle reset, which also
                            // undoes the hit pose set by hurtme.
                            if (movement == 0 || movement == 60)
                                sprite_rectangle = new Rectangle(0, 130, 45, 35);
                            if (movement == 0)
                                movement = 100;
                            if (movement == 20)
                            {
                                float closest = 0;
                                for (int x = 0; x < 4; x++)
                                {
                                    if (p[x].alive && p[x].dead == 0)
                                    {
                                        if (closest == 0)
                                        {
                                            closest = Vector2.Distance(pos, p[x].pos);
                                            move_target = p[x].pos;
                                        }
                                        else
                                            if (Vector2.Distance(pos, p[x].pos) < closest)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                    }
                                }
                                if (move_target.X > pos.X)
                                    reverse = SpriteEffects.FlipHorizontally;
                                else
                                    reverse = SpriteEffects.None;
                                // With the 35-high rectangle the vertical window is pos.Y -
                                // target.Y from -70 to 35. Inside it, and within 400, the mermaid
                                // takes its attack pose and signals once per cycle.
                                if (closest < 400 && (pos.Y - move_target.Y >= -sprite_rectangle.Height * 2 && pos.Y - move_target.Y <= sprite_rectangle.Height))
                                {
                                    sprite_rectangle = new Rectangle(108, 130, 44, 35);
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            // hurtme sets death to 75, so these poses appear 1, 21 and 41 calls
                            // into the death.
                            death--;
                            if (death == 74)
                                sprite_rectangle = new Rectangle(102, 169, 44, 35);
                            if (death == 54)
                                sprite_rectangle = new Rectangle(0, 169, 45, 35);
                            if (death == 34)
                                sprite_rectangle = new Rectangle(54, 169, 45, 35);
                        }
                    }
                    break;
                #endregion
                #region Skeleton Miniboss
                case "sk_miniboss":
                    if (active)
                    {
                        if (alive)
                        {
                            movement--;
                            // Above 101 it slides 4 per call toward lower X.
                            if (movement > 101)
                                pos.X -= 4;
                            // At 0 or below the counter is pushed up by 51 to 100: from -1 that
                            // gives 50 to 99.
                            if (movement <= 0)
                                movement += new Random().Next(0, 50) + 51;
                            // Signals at 40, 30, 20 and 10 of each countdown. 0 is reset above
                            // before this test.
                            if (movement < 50 && movement % 10 == 0)
                                return true;
                        }
                        else
                        {
                            // death is 75 on the first dead call, as hurtme sets it, so every claw
                            // in e is killed once at that moment.
                            if (death == 75)
                            {
                                foreach (Enemy other in e)
                                {
                                    if (other.type == "claw")
                                    {
                                        other.death = 70;
                                        other.life = 0;
                                        other.alive = false;
                                    }
                                }
                            }
                            death--;
                            // Slides 4 per call away from its facing and jitters in Y by -1 to 1
                            // while dying.
                            if (reverse == SpriteEffects.None)
                                pos.X += 4;
                            else
                                pos.X -= 4;
                            pos.Y += new Random().Next(-1, 2);
                        }
                    }
                    break;
                #endregion
                #region Wizard
                case "wizard":
                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            if (p[x].alive && p[x].dead == 0)
                            {
                                if (Vector2.Distance(pos, p[x].pos) < width &&
                                    Vector2.Distance(pos, p[x].pos) < height)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        // Falls at half speed, 2 per call, until land is true.
                        if (!land)
                        {
                            sprite_rectangle = new Rectangle(50, 95, 23, 28);
                            pos.Y += .5f * speed;
                        }
                        else
                        {
                            movement--;
                            if (movement <= 0)
                            {
                                movement = 40;
                            }
                            // 40-call cycle with Y bobbing by 1 at 40, 30, 20 and 10.
                            switch (movement)
                            {
                                case (40):
                                    float closest = 0;
                                    for (int x = 0; x < 4; x++)
                                    {
                                        if (p[x].alive && p[x].dead == 0)
                                        {
                                            if (closest == 0)
                                            {
                                                closest = Vector2.Distance(pos, p[x].pos);
                                                move_target = p[x].pos;
                                            }
                                            else
                                                if (Vector2.Distance(pos, p[x].pos) < closest)
                                                {
                                                    closest = Vector2.Distance(pos, p[x].pos);
                                                    move_target = p[x].pos;
                                                }
                                        }
                                    }
                                    if (move_target.X > pos.X)
                                        reverse = SpriteEffects.FlipHorizontally;
                                    else
                                        reverse = SpriteEffects.None;
                                    pos.Y += 1;
                                    sprite_rectangle = new Rectangle(50, 95, 23, 28);
                                    // Signals when the nearest living player at dead 0 is under
                                    // 400 away. The return skips the horizontal step for that
                                    // call.
                                    if (closest < 400)
                                        return true;
                                    break;
                                case (30):
                                    pos.Y -= 1;
                                    sprite_rectangle = new Rectangle(0, 94, 21, 29);
                                    break;
                                case (20):
                                    pos.Y += 1;
                                    sprite_rectangle = new Rectangle(50, 95, 23, 28);
                                    break;
                                case (10):
                                    pos.Y -= 1;
                                    sprite_rectangle = new Rectangle(23, 94, 25, 29);
                                    break;
                            }
                            // Steps 4 in the facing direction when movement is a multiple of 10:
                            // at most four steps per 40-call cycle.
                            if (movement % 10 == 0)
                            {
                                if (reverse == SpriteEffects.None)
                                    pos.X -= speed;
                                else
                                    pos.X += speed;
                            }
                        }
                    }
                    break;
                #endregion
                #region Skull
                case "skull":
                    if (alive)
                    {
                        movement--;
                        if (movement <= 0)
                            movement = 10;
                        // Two poses switch every 5 calls once movement cycles from 10 down to 1.
                        if (movement > 5)
                        {
                            sprite_rectangle = new Rectangle(58, 49, 18, 11);
                        }
                        if (!(movement > 5))
                        {
                            sprite_rectangle = new Rectangle(58, 62, 18, 11);
                        }
                        // Still in the opening climb: it moves -2 per call in Y and overrides the
                        // pose set above.
                        if (movement > 10)
                        {
                            sprite_rectangle = new Rectangle(135, 0, 11, 18);
                            pos.Y -= speed;
                        }
                        else
                        {
                            //SET UP
                            float closest = 0;
                            for (int x = 0; x < 4; x++)
                            {
                                if (p[x].alive)
                                {
                                    if (closest == 0 || (Vector2.Distance(pos, p[x].pos) < closest))
                                    {
                                        closest = Vector2.Distance(pos, p[x].pos);
                                        move_target = new Vector2(p[x].pos.X + p[x].sprite_rectangle.Width / 2, p[x].pos.Y + 5);
                                    }
                                }
                            }
                            if (move_target.X > pos.X)
                                reverse = SpriteEffects.FlipHorizontally;
                            else
                                reverse = SpriteEffects.None;
                            // Homes on the nearest alive player's centre, recomputing a unit
                            // direction and stepping 2 along it on every call.
                            move_target -= pos;
                            move_target.Normalize();
                            pos += (move_target * speed);
                        }
                    }
                    else
                    {
                        // A dead skull holds one pose while death counts down from 10.
                        death--;
                        sprite_rectangle = new Rectangle(58, 76, 15, 13);
                    }
                    break;
                #endregion
                #region Skeleton
                case "skeleton":
                    if (!active)
                    {
                        for (int x = 0; x < 4; x++)
                        {
                            // Unlike the other wake-up checks, this one tests alive only, not
                            // dead.
                            if (p[x].alive)
                            {
                                if (Vector2.Distance(pos, p[x].pos) < width &&
                                    Vector2.Distance(pos, p[x].pos) < height)
                                    active = true;
                            }
                        }
                    }
                    else
                    {
                        if (alive)
                        {
                            // Rises by speed (2.5) per call for jump_range calls. land stays true
                            // meanwhile, which keeps the walking block from running. The pose
                            // changes for the last 20 calls, and at 0 the jump ends with land
                            // false.
                            if (jumping)
                            {
                                pos.Y -= speed;
                                jump_range--;
                                land = true;
                                if (jump_range <= 20)
                                {
                                    sprite_rectangle = new Rectangle(29, 49, 26, 42);
                                }
                                if (jump_range == 0)
                                {
                                    jumping = false;
                                    land = false;
                                }
                            }
                            // Falls by speed per call until land is true again.
                            if (!land)
                            {
                                sprite_rectangle = new Rectangle(29, 49, 26, 42);
                                pos.Y += speed;
                            }
                            if (!jumping && land)
                            {
                                // 60-call walk cycle with poses at 50, 40, 30, 20 and 10.
                                movement--;
                                if (movement <= 0)
                                {
                                    movement = 60;
                                }
                                switch (movement)
                                {
                                    case (60):
                                        float closest = 0;
                                        for (int x = 0; x < 4; x++)
                                        {
                                            if (p[x].alive)
                                            {
                                                if (closest == 0)
                                                {
                                                    closest = Vector2.Distance(pos, p[x].pos);
                                                    move_target = p[x].pos;
                                                }
                                                else
                                                    if (Vector2.Distance(pos, p[x].pos) < closest)
                                                    {
                                                        closest = Vector2.Distance(pos, p[x].pos);
                                                        move_target = p[x].pos;
                                                    }
                                            }
                                        }
                                        // Jumps when the nearest alive player is within X pos.X -
                                        // 3w to pos.X + 4w and at Y pos.Y - h/2 or less. With the
                                        // 20x42 pose that is X pos.X - 60 to pos.X + 80 and Y at
                                        // or below pos.Y - 21. The jump is 30 calls, 75 at speed
                                        // 2.5.
                                        if (move_target.X <= pos.X + (sprite_rectangle.Width * 4) && move_target.X >= pos.X - sprite_rectangle.Width * 3 && move_target.Y <= pos.Y - sprite_rectangle.Height / 2)
                                        {
                                            sprite_rectangle = new Rectangle(0, 56, 26, 34);
                                            jumping = true;
                                            jump_range = 30;
                                        }
                                        else
                                        {
                                            if (move_target.X > pos.X)
                                                reverse = SpriteEffects.FlipHorizontally;
                                            else
                                                reverse = SpriteEffects.None;
                                            sprite_rectangle = new Rectangle(0, 0, 20, 42);
                                        }
                                        break;
                                    case (50):
                                        sprite_rectangle = new Rectangle(21, 0, 19, 42);
                                        break;
                                    case (40):
                                        sprite_rectangle = new Rectangle(43, 0, 20, 42);
                                        break;
                                    case (30):
                                        sprite_rectangle = new Rectangle(65, 0, 20, 42);
                                        break;
                                    case (20):
                                        sprite_rectangle = new Rectangle(88, 0, 19, 42);
                                        break;
                                    case (10):
                                        sprite_rectangle = new Rectangle(110, 0, 23, 42);
                                        break;
                                }
                                // Walks 2.5 per call in the facing direction on every walking
                                // call, including the call that starts a jump.
                                if (reverse == SpriteEffects.None)
                                    pos.X -= speed;
                                else
                                    pos.X += speed;
                            }
                        }
                        else
                        {
                            // Death of 40 calls: one pose until 30, then poses at 30, 20 and 10,
                            // with position shifts at 20 and 10.
                            death--;
                            if (death > 30)
                            {
                                sprite_rectangle = new Rectangle(80, 57, 25, 33);
                            }
                            if (death == 30)
                            {
                                sprite_rectangle = new Rectangle(110, 57, 25, 33);
                            }
                            if (death == 20)
                            {
                                pos.Y -= 4;
                                pos.X -= 7;
                                sprite_rectangle = new Rectangle(136, 53, 32, 37);
                            }
                            if (death == 10)
                            {
                                pos.X -= 1;
                                pos.Y += 33;
                                sprite_rectangle = new Rectangle(135, 36, 33, 4);
                            }
                        }
                    }
                    break;
                #endregion
            }
            // Reached by every call that did not return true above, including dead enemies and
            // types with no case.
            return false;
        }
    }
}
