/*
 * Reads which of 20 lanterns start lit and which lanterns each of seven named switches lists, then
 * searches sets of switches for one that leaves all 20 lit. Input strings are parsed by
 * ValidateLanterns into initialLanternsOn and into the fixed slots of locationList, either through
 * the eight-argument constructor or through the Add methods. Solve needs the initial state and
 * every slot to be non-empty. It copies the slots into modifiedLocationList, records lanterns
 * listed by exactly one switch, and toggles each copy's list by the initial lanterns. It then
 * tests all 127 non-empty subsets of the seven copies with CheckSolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace bf4eecoreportable
{
    public class LanternPuzzleSolver
    {
        /// <summary>
        /// Switch entries as entered, at fixed slots: 0 Tree, 1 Pier, 2 Rock, 3 Water, 4 Furnace, 5
        /// Temple, 6 Shrine; a slot stays null until its Add method runs.
        /// </summary>
        private SwitchLocation[] locationList = new SwitchLocation[7];

        /// <summary>
        /// Working copies rebuilt by each Solve call; AdjustSwitchStateForInitialOn edits their
        /// lists, so locationList keeps the entered values.
        /// </summary>
        private SwitchLocation[] modifiedLocationList = new SwitchLocation[7];

        /// <summary>
        /// Lantern numbers 1-20 lit at the start, with duplicates kept as entered.
        /// </summary>
        private List<int> initialLanternsOn = new List<int>();

        /// <summary>
        /// Lanterns listed by exactly one working copy, refilled on each Solve call.
        /// </summary>
        private List<int> lanternsControlledBySingleSwitch = new List<int>();

        /// <summary>
        /// Leaves every slot empty; the initial state and all seven locations must be added before
        /// Solve, which otherwise throws.
        /// </summary>
        public LanternPuzzleSolver()
        {

        }

        /// <summary>
        /// Throws at the first invalid entry, or after parsing if the initial state or any location
        /// has no lanterns.
        /// </summary>
        public LanternPuzzleSolver(string initialLanternState,
                                   string treeLanternState,
                                   string pierLanternState,
                                   string rockLanternState,
                                   string waterLanternState,
                                   string furnaceLanternState,
                                   string templeLanternState,
                                   string shrineLanternState)
        {
            this.AddActivatedLights(initialLanternState, this.initialLanternsOn, SwitchLocationConstants.LocationInitialState);

            this.AddSwitchLocation(SwitchLocationConstants.LocationTree, treeLanternState, 0);
            this.AddSwitchLocation(SwitchLocationConstants.LocationPier, pierLanternState, 1);
            this.AddSwitchLocation(SwitchLocationConstants.LocationRock, rockLanternState, 2);
            this.AddSwitchLocation(SwitchLocationConstants.LocationWater, waterLanternState, 3);
            this.AddSwitchLocation(SwitchLocationConstants.LocationFurnace, furnaceLanternState, 4);
            this.AddSwitchLocation(SwitchLocationConstants.LocationTemple, templeLanternState, 5);
            this.AddSwitchLocation(SwitchLocationConstants.LocationShrine, shrineLanternState, 6);

            ValidateAllPopulated();
        }

        /// <summary>
        /// The initial-state name matches in any letter case, but location names must match their
        /// constants exactly; any other name leaves the solver unchanged.
        /// </summary>
        public void AddLanternsOnForLocation(String locationName, String lanternsOn)
        {
            if (locationName.Equals(SwitchLocationConstants.LocationInitialState, StringComparison.OrdinalIgnoreCase))
            {
                this.AddActivatedLights(lanternsOn, this.initialLanternsOn, SwitchLocationConstants.LocationInitialState);
            }
            else
            {
                switch (locationName)
                {
                    case SwitchLocationConstants.LocationTree:
                        this.AddTree(lanternsOn);
                        break;
                    case SwitchLocationConstants.LocationPier:
                        this.AddPier(lanternsOn);
                        break;
                    case SwitchLocationConstants.LocationRock:
                        this.AddRock(lanternsOn);
                        break;
                    case SwitchLocationConstants.LocationWater:
                        this.AddWater(lanternsOn);
                        break;
                    case SwitchLocationConstants.LocationFurnace:
                        this.AddFurnace(lanternsOn);
                        break;
                    case SwitchLocationConstants.LocationTemple:
                        this.AddTemple(lanternsOn);
                        break;
                    case SwitchLocationConstants.LocationShrine:
                        this.AddShrine(lanternsOn);
                        break;
                }
            }
        }

        public void AddInitialState(string initialLanternState)
        {
            this.AddActivatedLights(initialLanternState, this.initialLanternsOn, SwitchLocationConstants.LocationInitialState);
        }

        /// <summary>
        /// Each of these seven methods writes one fixed slot; calling one again replaces that slot
        /// with a new entry.
        /// </summary>
        public void AddTree(string treeLanternState)
        {
            this.AddSwitchLocation(SwitchLocationConstants.LocationTree, treeLanternState, 0);
        }

        public void AddPier(string pierLanternState)
        {
            this.AddSwitchLocation(SwitchLocationConstants.LocationPier, pierLanternState, 1);
        }

        public void AddRock(string rockLanternState)
        {
            this.AddSwitchLocation(SwitchLocationConstants.LocationRock, rockLanternState, 2);
        }

        public void AddWater(string waterLanternState)
        {
            this.AddSwitchLocation(SwitchLocationConstants.LocationWater, waterLanternState, 3);
        }

        public void AddFurnace(string furnaceLanternState)
        {
            this.AddSwitchLocation(SwitchLocationConstants.LocationFurnace, furnaceLanternState, 4);
        }

        public void AddTemple(string templeLanternState)
        {
            this.AddSwitchLocation(SwitchLocationConstants.LocationTemple, templeLanternState, 5);
        }

        public void AddShrine(string shrineLanternState)
        {
            this.AddSwitchLocation(SwitchLocationConstants.LocationShrine, shrineLanternState, 6);
        }

        /// <summary>
        /// Joins the initial lanterns with commas, e.g. lanterns 3 and 7 give "3,7".
        /// </summary>
        public string GetInitialState()
        {
            return string.Join(",", this.initialLanternsOn.Select(lantern => lantern.ToString()).ToArray());
        }

        /// <summary>
        /// Returns null for a slot not yet filled; an index outside 0-6 throws
        /// IndexOutOfRangeException from the array access.
        /// </summary>
        public string GetLantern(int index)
        {
            if (this.locationList[index] != null && this.locationList[index].LanternsOn != null)
            {
                return string.Join(",", this.locationList[index].LanternsOn.Select(lantern => lantern.ToString()).ToArray());
            }
            return null;
        }

        /// <summary>
        /// Matches names in any letter case, checking slots in order, and returns the entered entry
        /// itself, not a working copy, or null when nothing matches.
        /// </summary>
        public SwitchLocation GetSwitchLocation(String locationName)
        {
            for (int i = 0; i < this.locationList.Length; i++)
            {
                var switchLocation = this.locationList[i];
                if (switchLocation != null && switchLocation.LocationName.Equals(locationName, StringComparison.OrdinalIgnoreCase))
                {
                    return switchLocation;
                }
            }
            return null;
        }



        /// <summary>
        /// Each getter reads its location's fixed slot through GetLantern.
        /// </summary>
        public string GetTreeLanternNumbers()
        {
            return GetLantern(0);
        }

        public string GetPierLanternNumbers()
        {
            return GetLantern(1);
        }

        public string GetRockLanternNumbers()
        {
            return GetLantern(2);
        }

        public string GetWaterLanternNumbers()
        {
            return GetLantern(3);
        }

        public string GetFurnaceLanternNumbers()
        {
            return GetLantern(4);
        }

        public string GetTempleLanternNumbers()
        {
            return GetLantern(5);
        }

        public string GetShrineLanternNumbers()
        {
            return GetLantern(6);
        }

        /// <summary>
        /// For each lantern 1-20, counts how many working copies list it; a copy listing a lantern
        /// twice still counts once. A lantern listed only by Pier is recorded, while one listed by
        /// both Pier and Rock is not. Every working copy must be non-null, which
        /// ValidateAllPopulated ensures before Solve calls this.
        /// </summary>
        private void SetLanternsControlledBySingleSwitch()
        {
            this.lanternsControlledBySingleSwitch.Clear();
            for (int i = 1; i <= 20; i++)
            {
                int lanternCount = 0;
                foreach (SwitchLocation sl in this.modifiedLocationList)
                {
                    if (sl.LanternsOn.Contains(i))
                    {
                        lanternCount++;
                    }
                }
                if (lanternCount == 1)
                {
                    this.lanternsControlledBySingleSwitch.Add(i);
                }
            }
        }

        /// <summary>
        /// For each initially lit lantern, toggles its membership in every working copy: if the
        /// copy lists it, one occurrence is removed, and otherwise it is appended. With initial
        /// lanterns {2}, a copy listing 2, 5 becomes 5, and a copy listing 5 becomes 5, 2. A
        /// lantern repeated in the initial list toggles back.
        /// </summary>
        private void AdjustSwitchStateForInitialOn()
        {
            foreach (int i in this.initialLanternsOn)
            {
                // Iterate over each item in modifiedLocationList
                foreach (SwitchLocation sl in this.modifiedLocationList)
                {
                    if (sl.LanternsOn.Contains(i))
                    {
                        sl.LanternsOn.Remove(i);
                    }
                    else
                    {
                        sl.LanternsOn.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh entry and stores it only after parsing succeeds, so an invalid string
        /// throws and leaves the slot as it was.
        /// </summary>
        private void AddSwitchLocation(string locationName, string activateLights, int index)
        {
            SwitchLocation scl = new SwitchLocation();
            scl.LocationName = locationName;
            this.AddActivatedLights(activateLights, scl.LanternsOn, scl.LocationName);
            this.locationList[index] = scl;
        }

        /// <summary>
        /// Splits on commas, dropping empty pieces, and accepts integers 1-20; TryParse also allows
        /// surrounding spaces, so "3, 7" gives 3 and 7. It stops at the first bad piece, giving the
        /// same message for a non-number and an out-of-range number, and validLanterns then holds
        /// only the numbers before that piece. A string with no pieces is valid and yields an empty
        /// list.
        /// </summary>
        public static bool ValidateLanterns(string activatedLanterns, string locationName, out List<int> validLanterns, out string errorReason)
        {
            bool isValid = true;
            errorReason = string.Empty;
            validLanterns = new List<int>();
            string[] textLanterns = activatedLanterns.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string lanternNumber in textLanterns)
            {
                int value;
                if (Int32.TryParse(lanternNumber, out value))
                {
                    if (value < 1 || value > 20)
                    {
                        errorReason = string.Format("Invalid number entered, must be between 1-20 for {0}", locationName);
                        isValid = false;
                        break;
                    }
                    validLanterns.Add(value);
                }
                else
                {
                    errorReason = string.Format("Invalid number entered, must be between 1-20 for {0}", locationName);
                    isValid = false;
                    break;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Replaces the target list's contents only on success; on failure it throws with the
        /// validation message and leaves the list untouched.
        /// </summary>
        private void AddActivatedLights(string activatedLights, List<int> locationLanterns, string locationName)
        {
            List<int> lanternsOn;
            string errorReason;
            if (!ValidateLanterns(activatedLights, locationName, out lanternsOn, out errorReason))
            {
                throw new Exception(errorReason);
            }
            locationLanterns.Clear();
            locationLanterns.AddRange(lanternsOn);
        }

        /// <summary>
        /// Returns true only when the initial state and all seven slots each hold at least one
        /// lantern; in every other case it throws rather than returning false.
        /// </summary>
        private bool ValidateAllPopulated()
        {
            if (this.initialLanternsOn.Count > 0 && this.locationList.Count((ll) => { return ll != null && ll.LanternsOn.Count > 0; }) == 7)
            {
                return true;
            }
            else
            {
                throw new Exception("All light values must be populated");
            }
        }

        /// <summary>
        /// Returns true with the first subset, in GetCombination order, for which CheckSolved
        /// lights all 20, and bestGuess is then null. Otherwise solution stays null and bestGuess
        /// holds the earliest subset with the highest count, provided that count is at least 18.
        /// The returned entries are the working copies, so their lists are the toggled ones, not
        /// the entered ones.
        /// </summary>
        public bool Solve(out List<SwitchLocation> solution, out List<SwitchLocation> bestGuess)
        {
            bool foundSolution = false;
            solution = null;
            bestGuess = null;
            int bestGuessLanternsMatched = 0;

            // Validate that we have all of the params
            if (this.ValidateAllPopulated())
            {
                // If we've made it this far, we can run the algorithm
                this.modifiedLocationList = new SwitchLocation[7];
                for (int i = 0; i < 7; i++)
                {
                    if (this.locationList[i] == null)
                    {
                        modifiedLocationList[i] = null;
                    }
                    else
                    {
                        modifiedLocationList[i] = this.locationList[i].Clone();
                    }
                }

                // Runs before AdjustSwitchStateForInitialOn, so single-switch lanterns are judged
                // from the entered lists, not from the toggled ones.
                this.SetLanternsControlledBySingleSwitch();

                // Make next set of modifications to account for all of the intially on switches
                this.AdjustSwitchStateForInitialOn();

                // Iterate combinations of 0 thru 6
                int max = 6;
                List<int> allCombinations = new List<int>();

                // Indices 0-6 of the working copies, whose subsets become the switch sets to test.
                for (int i = 0; i <= max; i++)
                {
                    allCombinations.Add(i);
                }

                // Yields 127 subsets; the first is the last slot alone (see GetCombination for the
                // order).
                var combos = GetCombination(allCombinations);
                foreach (List<int> combination in combos)
                {
                    List<SwitchLocation> switchLocationsToUse = new List<SwitchLocation>();
                    foreach (int i in combination)
                    {
                        switchLocationsToUse.Add(this.modifiedLocationList[i]);
                    }

                    // Get the curent lanterns on
                    bool[] currentLanternState = new bool[20];
                    // A fresh array per subset is needed because CheckSolved flips entries in
                    // place; lantern n sets index n - 1.
                    foreach (int activeLantern in this.initialLanternsOn)
                    {
                        currentLanternState[activeLantern - 1] = true;
                    }

                    int lanternsOn = 0;
                    // check if it's a solution setup                
                    foundSolution = this.CheckSolved(switchLocationsToUse, currentLanternState, out lanternsOn);
                    // foundSolution is overwritten on every pass, so it is false after the loop
                    // unless the break here ran.
                    if (foundSolution)
                    {
                        solution = switchLocationsToUse.ToList<SwitchLocation>();
                        bestGuess = null;
                        break;
                    }
                    else if (lanternsOn > bestGuessLanternsMatched && lanternsOn >= 18)
                    {
                        // Only a strictly higher count replaces the guess, so ties keep the
                        // earlier subset.
                        bestGuess = switchLocationsToUse.ToList<SwitchLocation>();
                        bestGuessLanternsMatched = lanternsOn;
                    }
                }
            }
            return foundSolution;
        }

        private static List<List<int>> GetCombination(List<int> list)
        {
            List<List<int>> combs = new List<List<int>>();
            // list of 3 items will result in 7 non-empty combinations
            // 001 010 011 100 101 110 111

            // calculate the number of items that we will loop through
            double loop = Math.Pow(2, list.Count);
            // Each i from 1 to 2^n - 1 is one subset, and in its n-digit binary string the
            // leftmost digit maps to list[0]. With seven items, i = 1 gives "0000001", the subset
            // [6]; i = 64 gives [0]; i = 127 gives all seven.
            for (int i = 1; i <= loop - 1; i++)
            {
                List<int> currentCombination = new List<int>();
                // Get binary representation of i
                string str = Convert.ToString(i, 2).PadLeft(list.Count, '0');
                for (int j = 0; j < str.Length; j++)
                {
                    if (str[j] == '1')
                    {
                        currentCombination.Add(list[j]);
                    }
                }
                combs.Add(currentCombination);
            }

            return combs;
        }

        /// <summary>
        /// Flips each lantern listed by a chosen switch unless it is a single-switch lantern, and a
        /// lantern listed twice in one switch flips twice. Every single-switch lantern is then
        /// forced on, whichever switches were chosen. The count of lit lanterns runs 0-20, and the
        /// result is true only at 20. For example, 18 lit after flipping plus two forced lanterns
        /// that were off gives 20 and true.
        /// </summary>
        private bool CheckSolved(List<SwitchLocation> switchLocations, bool[] currentLanternState, out int numberLanternsOn)
        {
            numberLanternsOn = 0;
            // Iterate over all of the lanterns that can be modified by switches and instantiate to current state
            foreach (SwitchLocation sl in switchLocations)
            {
                foreach (int i in sl.LanternsOn)
                {
                    // if the lantern controlled by the switch can be controlled by another switch, flip the lantern
                    if (!this.lanternsControlledBySingleSwitch.Contains(i))
                    {
                        currentLanternState[i - 1] = !currentLanternState[i - 1];
                    }
                }
            }
            // Assert all of the lanterns assigned to 1 switch are enabled

            foreach (int i in this.lanternsControlledBySingleSwitch)
            {
                currentLanternState[i - 1] = true;
            }

            bool foundSolution = false;

            // Once we've adjusted all of the switches, count the lanterns that are on
            for (int i = 0; i <= 19; i++)
            {
                if (currentLanternState[i])
                {
                    numberLanternsOn = numberLanternsOn + 1;
                }
            }
            if (numberLanternsOn == 20)
            {
                foundSolution = true;
            }

            return foundSolution;
        }
    }
}
