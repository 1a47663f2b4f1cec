/*
 * Checks the lantern puzzle solver directly, with no device: solving from eight lantern lists, the
 * best guess or nothing when no exact solution exists, the validation of each list and filling a
 * solver location by location. The three puzzle arrays hold the initial state first and then the
 * seven switch locations, in the order the solver's constructor takes them, and MainScreenTests
 * reuses them for the same outcomes on the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bf4eecoreportable;
using Xunit;

namespace bf4eesolver.tests
{
    public class LanternPuzzleSolverTests
    {
        // Initial state, then Tree, Pier, Rock, Water, Furnace, Temple, Shrine.
        public static readonly string[] Solvable = { "1,3,4,5,8,11,13,16,17,19", "2,7,8,13,14,16,19", "1,3,5,6,7,9,10,11,12,15", "4,9,16,17,18", "2,9,11,12,17,18", "2,8,9,13,14,19,20", "2,8,11,14,19,20", "1,3,4,6,7,8,11,12,14,17,20" };
        /// <summary>
        /// No switch set lights all 20 here, yet the solver offers Tree, Pier, Rock and Temple as
        /// its best guess.
        /// </summary>
        public static readonly string[] NearMiss = { "4,6,14,15,19", "4,6,8,13,14", "9,10,11,16,18", "2,7,11", "1,10,11", "3,11,13,20", "4,11,15", "7,12,16,18" };
        /// <summary>
        /// Neither a solution nor a best guess comes back for these lists.
        /// </summary>
        public static readonly string[] Unsolvable = { "3,19", "4,15,16,19", "1,4,7,13,16", "1,9,14,15", "1,4,8,11,19", "1,18,20", "1,7,14,17", "15,16,18" };

        private static LanternPuzzleSolver NewSolver(string[] p)
        {
            return new LanternPuzzleSolver(p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7]);
        }

        [Fact]
        public void SolveFindsSwitchesThatLightAllTwentyLanterns()
        {
            List<SwitchLocation> solution, bestGuess;
            Assert.True(NewSolver(Solvable).Solve(out solution, out bestGuess));
            Assert.Null(bestGuess);
            Assert.Equal(new[] { "Pier", "Rock", "Furnace" }, solution.Select(s => s.LocationName));

            // Each list holds the lanterns lit with that switch on alone, so a chosen switch changes
            // its list XOR the initial lanterns; from the initial state the chosen switches light all 20.
            var initial = Solvable[0].Split(',').Select(int.Parse).ToList();
            var lit = new HashSet<int>(initial);
            foreach (var location in solution)
            {
                // The names follow Solvable from index 1, since index 0 is the initial state. With
                // Pier alone, changed is the 12 lanterns where Pier's list and the initial ones
                // differ, and lit becomes exactly Pier's list: 1,3,5,6,7,9,10,11,12,15.
                var changed = new HashSet<int>(Solvable[Array.IndexOf(new[] { "Tree", "Pier", "Rock", "Water", "Furnace", "Temple", "Shrine" }, location.LocationName) + 1].Split(',').Select(int.Parse));
                changed.SymmetricExceptWith(initial);
                lit.SymmetricExceptWith(changed);
            }
            Assert.Equal(20, lit.Count);
        }

        [Fact]
        public void SolveGivesBestGuessOrNeither()
        {
            List<SwitchLocation> solution, bestGuess;
            Assert.False(NewSolver(NearMiss).Solve(out solution, out bestGuess));
            Assert.Null(solution);
            Assert.Equal(new[] { "Tree", "Pier", "Rock", "Temple" }, bestGuess.Select(s => s.LocationName));

            Assert.False(NewSolver(Unsolvable).Solve(out solution, out bestGuess));
            Assert.Null(solution);
            Assert.Null(bestGuess);
        }

        [Fact]
        public void ValidationGivesItsReasonAndEmptyListsThrow()
        {
            List<int> lanterns;
            string reason;
            // Zero, 21 and a non-number all fail with the same reason, which names the location
            // passed in.
            foreach (var bad in new[] { "0", "21", "3,abc" })
            {
                Assert.False(LanternPuzzleSolver.ValidateLanterns(bad, "Tree", out lanterns, out reason));
                Assert.Equal("Invalid number entered, must be between 1-20 for Tree", reason);
            }
            // An empty entry between commas is skipped rather than rejected, giving just 1 and 20.
            Assert.True(LanternPuzzleSolver.ValidateLanterns("1,,20", "Tree", out lanterns, out reason));
            Assert.Equal(new[] { 1, 20 }, lanterns);

            // The clone keeps the shared Solvable array intact for the other tests that read it.
            var empty = (string[])Solvable.Clone();
            empty[3] = "";
            Assert.Equal("All light values must be populated", Assert.Throws<Exception>(() => NewSolver(empty)).Message);
            // The constructor's third argument is Pier, so the 25 there names Pier in the message.
            Assert.Equal("Invalid number entered, must be between 1-20 for Pier", Assert.Throws<Exception>(() => new LanternPuzzleSolver("1", "2", "25", "3", "4", "5", "6", "7")).Message);
        }

        [Fact]
        public void AddLanternsOnForLocationFillsEachLocation()
        {
            var solver = new LanternPuzzleSolver();
            // A solver built without arguments has no lists until they are added.
            Assert.Null(solver.GetTreeLanternNumbers());
            string[] names = { "initialstate", "Tree", "Pier", "Rock", "Water", "Furnace", "Temple", "Shrine" };
            for (int i = 0; i < names.Length; i++)
                solver.AddLanternsOnForLocation(names[i], Solvable[i]);
            // Location names match without regard to case, as "initialstate" and later "water"
            // show; after this call for "tree" the test still expects Tree's list as first added.
            solver.AddLanternsOnForLocation("tree", "1");

            Assert.Equal(Solvable[0], solver.GetInitialState());
            Assert.Equal(Solvable.Skip(1), new[] { solver.GetTreeLanternNumbers(), solver.GetPierLanternNumbers(), solver.GetRockLanternNumbers(), solver.GetWaterLanternNumbers(), solver.GetFurnaceLanternNumbers(), solver.GetTempleLanternNumbers(), solver.GetShrineLanternNumbers() });
            Assert.Equal("Water", solver.GetSwitchLocation("water").LocationName);

            // A bad list throws and leaves the location's lanterns as they were.
            Assert.Throws<Exception>(() => solver.AddLanternsOnForLocation("Pier", "5,x"));
            Assert.Equal(Solvable[2], solver.GetPierLanternNumbers());

            List<SwitchLocation> solution, bestGuess;
            // The lists filled one by one solve just as the constructor-built solver does.
            Assert.True(solver.Solve(out solution, out bestGuess));
        }
    }
}
