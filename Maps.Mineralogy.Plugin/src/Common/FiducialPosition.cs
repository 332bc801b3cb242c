/*
 * Pairs a Position with a name; both are set once in the constructor and are read-only afterwards.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Mineralogy.Plugin.Common
{
    public class FiducialPosition
    {
        public Position Position { get; }
        public string Name { get; }

        public FiducialPosition(Position position, string name)
        {
            this.Position = position;
            this.Name = name;
        }
    }
}
