// Test helpers. Pad is the stand-in gamepad: SDL's own virtual joystick, attached in the libSDL2
// that MonoGame has loaded, so MonoGame's GamePad sees a real pad and Game1's own input code runs
// unchanged. Play runs Game1's real loop with a component that steps a script once a frame.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Contra_4_Player.Tests
{
    class Pad
    {
        public const int A = 0, B = 1, X = 2, Y = 3, Back = 4, Start = 6;

        delegate int AttachVirtual(int type, int naxes, int nbuttons, int nhats);
        delegate IntPtr Open(int index);
        delegate int SetButton(IntPtr joystick, int button, byte value);
        delegate int SetAxis(IntPtr joystick, int axis, short value);

        static T Sdl<T>(string name)
        {
            var library = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary").GetValue(null);
            return Marshal.GetDelegateForFunctionPointer<T>(NativeLibrary.GetExport(library, name));
        }

        readonly IntPtr joystick;
        // Pads stay attached from game to game; each game gets the first ones, all released.
        static readonly List<Pad> attached = new List<Pad>();

        Pad()
        {
            // Type 1 is SDL_JOYSTICK_TYPE_GAMECONTROLLER: six axes, fifteen buttons, no hats.
            joystick = Sdl<Open>("SDL_JoystickOpen")(Sdl<AttachVirtual>("SDL_JoystickAttachVirtual")(1, 6, 15, 0));
        }

        public static Pad[] Get(int count)
        {
            while (attached.Count < count)
                attached.Add(new Pad());
            foreach (var pad in attached)
            {
                foreach (int button in new[] { A, B, X, Y, Back, Start })
                    pad.Hold(button, false);
                pad.Stick(0, 0);
            }
            return attached.GetRange(0, count).ToArray();
        }

        public void Hold(int button, bool down = true)
        {
            Sdl<SetButton>("SDL_JoystickSetVirtualButton")(joystick, button, (byte)(down ? 1 : 0));
        }

        /// <summary>Left stick, x right and y up from -1 to 1, as GamePad reads it.</summary>
        public void Stick(float x, float y)
        {
            Sdl<SetAxis>("SDL_JoystickSetVirtualAxis")(joystick, 0, (short)(x * 32767));
            Sdl<SetAxis>("SDL_JoystickSetVirtualAxis")(joystick, 1, (short)(-y * 32767));
        }
    }

    static class Play
    {
        /// <summary>Set by a script, filled with the screen in the same frame's level Draw.</summary>
        public static Color[] Capture;

        class Driver : DrawableGameComponent
        {
            readonly IEnumerator<object> script;
            public Driver(Game game, IEnumerator<object> script) : base(game) { this.script = script; }

            public override void Update(GameTime gameTime)
            {
                if (!script.MoveNext())
                    Game.Exit();
            }

            public override void Draw(GameTime gameTime)
            {
                if (Capture != null)
                    GraphicsDevice.GetBackBufferData(Capture);
                Capture = null;
            }
        }

        // MonoGame keeps to the thread of its first game, so every game runs on this one.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        // Games are neither disposed nor finalized: either quits SDL, and the next game's loop
        // would then delete the old GL context.
        static readonly List<Game1> games = new List<Game1>();

        static Play()
        {
            new Thread(() => { foreach (var job in work.GetConsumingEnumerable()) job(); }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs Game1 as Program does. Each yield of the script lasts one frame, stepped after
        /// Game1.Update; the game ends when the script ends, or fails past the frame limit.
        /// </summary>
        public static void Run(Func<Game1, Pad[], IEnumerable<object>> script, int pads = 1, int limit = 20000)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    var game = new Game1();
                    games.Add(game);
                    game.IsFixedTimeStep = false;
                    game.Components.Add(new Driver(game, Limit(script(game, Pad.Get(pads)), limit)));
                    game.Run();
                }
                catch (Exception e)
                {
                    error = e;
                }
                done.Set();
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static IEnumerator<object> Limit(IEnumerable<object> script, int limit)
        {
            int frame = 0;
            foreach (var step in script)
            {
                Assert.True(++frame < limit, "the script ran past its frame limit");
                yield return step;
            }
        }

        public static IEnumerable<object> Frames(int n)
        {
            for (int i = 0; i < n; i++)
                yield return null;
        }

        /// <summary>A on every pad joins, Start pressed and released begins level 1, then P1 lands.</summary>
        public static IEnumerable<object> Begin(Game1 game, Pad[] pads)
        {
            foreach (var pad in pads)
                pad.Hold(Pad.A);
            yield return null;
            foreach (var pad in pads)
                pad.Hold(Pad.A, false);
            pads[0].Hold(Pad.Start);
            yield return null;
            pads[0].Hold(Pad.Start, false);
            yield return null;
            Assert.Equal(1, game.Get<int>("level"));
            // In the first frame of play P1 starts falling to the ground.
            yield return null;
            foreach (var step in Until(() => !game.Get<Playerz[]>("splayers")[0].jumping))
                yield return step;
        }

        /// <summary>Presses the button for one frame and releases it.</summary>
        public static IEnumerable<object> Tap(Pad pad, int button)
        {
            pad.Hold(button);
            yield return null;
            pad.Hold(button, false);
            yield return null;
        }

        public static IEnumerable<object> Until(Func<bool> done)
        {
            while (!done())
                yield return null;
        }

        public static T Get<T>(this Game1 game, string field)
        {
            return (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        public static void Set(this Game1 game, string field, object value)
        {
            typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, value);
        }
    }
}
