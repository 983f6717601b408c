// Stand-in for the Xbox LIVE gamer services (sign-in) and network services of XNA 4.0, which
// MonoGame does not have. It holds only what the game uses: the component that Game1 adds to
// its Components, and the two namespaces that the game's files name. It signs nobody in.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}

namespace Microsoft.Xna.Framework.Net
{
}
