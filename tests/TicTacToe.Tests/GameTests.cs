using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace TicTacToe.Tests
{
    // One class: several tests redirect standard output to read the message box, so none may run at once.
    public class GameTests
    {
        static Button Named(App app, string name)
        {
            return (Button)((FrameworkElement)app.RootFrame.Content).FindName(name);
        }

        /// <summary>
        /// Looks up each name on the page current at that tap, so numbers are menu entries on the
        /// menu and cells in a game. For example, Tap(app, 1, 5) on the menu opens a game and then
        /// marks cell 5.
        /// </summary>
        static void Tap(App app, params int[] buttons)
        {
            foreach (var button in buttons)
                Named(app, "button" + button).Tap();
        }

        /// <summary>
        /// Swaps in a StringWriter while run executes and restores the old output in finally, even
        /// if run throws. The result is trimmed, so one message box line equals its bare text.
        /// </summary>
        static string Output(Action run)
        {
            var output = Console.Out;
            var shown = new StringWriter();
            Console.SetOut(shown);
            try
            {
                run();
            }
            finally
            {
                Console.SetOut(output);
            }
            return shown.ToString().Trim();
        }

        [Fact]
        public void StartShowsTheManifestStartPageAsTheRootVisual()
        {
            var app = Phone.Start();

            Assert.IsType<Menu>(app.RootFrame.Content);
            Assert.Same(app.RootFrame, app.RootVisual);
        }

        [Fact]
        public void NewGameStartsAFreshBoardWithXAlsoAfterAFinishedGame()
        {
            var app = Phone.Start();
            // The first 1 opens a game; X then takes row 1, 2, 3 against O's 4 and 5, and the win
            // message is thrown away.
            Output(() => Tap(app, 1, 1, 4, 2, 5, 3));

            Tap(app, 1);
            Assert.IsType<MainPage>(app.RootFrame.Content);
            Assert.All(Enumerable.Range(1, 9), n => Assert.Equal(" ", Named(app, "button" + n).Content));
            Tap(app, 5);
            Assert.Equal("X", Named(app, "button5").Content);
        }

        [Fact]
        public void AboutOpensTheAboutPage()
        {
            var app = Phone.Start();
            Tap(app, 3);

            Assert.IsType<About>(app.RootFrame.Content);
        }

        [Fact]
        public void TapsMarkXAndOInTurnAndAMarkedCellTakesNoSecondTap()
        {
            var app = Phone.Start();
            Tap(app, 1, 5, 5, 9);

            Assert.Equal("X", Named(app, "button5").Content);
            Assert.False(Named(app, "button5").IsEnabled);
            Assert.Equal("O", Named(app, "button9").Content);
        }

        // A row by X, a column by O, and a diagonal by X's ninth mark, which is a win and not a tie.
        [Theory]
        [InlineData("X", new[] { 1, 4, 2, 5, 3 })]
        [InlineData("O", new[] { 1, 2, 3, 5, 7, 8 })]
        [InlineData("X", new[] { 1, 2, 3, 4, 5, 6, 8, 7, 9 })]
        public void ALineWinsDisablesTheBoardAndGoesBackToTheMenu(string winner, int[] cells)
        {
            var app = Phone.Start();
            Tap(app, 1);
            // Kept because the win navigates back to the menu before the board is checked.
            var game = (MainPage)app.RootFrame.Content;

            Assert.Equal("Congratulations \"" + winner + "\" you won!!", Output(() => Tap(app, cells)));
            Assert.All(Enumerable.Range(1, 9), n => Assert.False(((Button)game.FindName("button" + n)).IsEnabled));
            Assert.IsType<Menu>(app.RootFrame.Content);
        }

        [Fact]
        public void AFullBoardWithNoLineIsATieAndGoesBackToTheMenu()
        {
            var app = Phone.Start();
            Tap(app, 1);

            // X ends on 1, 3, 4, 8, 9 and O on 2, 5, 6, 7, which is a full board with no line.
            Assert.Equal("The game ended in a tie!!", Output(() => Tap(app, 1, 2, 3, 5, 4, 6, 8, 7, 9)));
            Assert.IsType<Menu>(app.RootFrame.Content);
        }

        [Fact]
        public void BackReturnsFromAboutAndAGameToTheMenuAndEndsTheAppOnTheMenu()
        {
            var input = Console.In;
            // Opens About, goes back, opens a game, goes back, then presses back on the menu,
            // which ends Main, so the last button3 is never read.
            Console.SetIn(new StringReader("button3\nback\nbutton1\nback\nback\nbutton3\n"));
            try
            {
                var pages = Regex.Matches(Output(Phone.Main), @"^\[(\w+)\]", RegexOptions.Multiline).Select(m => m.Groups[1].Value);
                Assert.Equal(new[] { "Menu", "About", "Menu", "MainPage", "Menu" }, pages);
            }
            finally
            {
                Console.SetIn(input);
            }
        }
    }
}
