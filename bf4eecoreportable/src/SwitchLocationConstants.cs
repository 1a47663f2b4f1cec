/*
 * Names the initial lantern state and the seven switch locations; the solver labels stored entries
 * with these names and compares incoming location names against them.
 */
namespace bf4eecoreportable
{
    public static class SwitchLocationConstants
    {
        public const string LocationInitialState = "InitialState";
        public const string LocationTree = "Tree";
        public const string LocationPier = "Pier";
        public const string LocationRock = "Rock";
        public const string LocationWater = "Water";
        public const string LocationFurnace = "Furnace";
        public const string LocationTemple = "Temple";
        public const string LocationShrine = "Shrine";
    }
}
