/*
 * Holds one switch location's name and its lantern numbers; Clone shares the name but gives the
 * copy its own list, so editing either list leaves the other unchanged.
 */
using System.Collections.Generic;

namespace bf4eecoreportable
{
    public class SwitchLocation
    {
        public SwitchLocation()
        {
            this.LanternsOn = new List<int>();
        }

        public string LocationName { get; set; }

        public List<int> LanternsOn { get; set; }

        public override string ToString()
        {
            return LocationName;
        }

        public SwitchLocation Clone()
        {
            SwitchLocation clone = (SwitchLocation)this.MemberwiseClone();
            clone.LanternsOn = new List<int>();
            clone.LanternsOn.AddRange(this.LanternsOn);
            return clone;
        }
    }
}
