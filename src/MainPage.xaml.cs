/*
 * Runs a two-player tic-tac-toe game on nine buttons, numbered row by row across the grid as the
 * line checks in isWinner show. Each click handler places X or O according to the move counter,
 * disables that button, increments the counter and then checks isWinner and isTie against the
 * buttons' Content. When either check succeeds, the handler shows a message, disables every button
 * and navigates back. Besides the buttons themselves, the counter is the only game state, and a
 * single space in Content is what marks a cell as empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace TicTacToe
{
    public partial class MainPage : PhoneApplicationPage
    {
        //Save Count
        int count = 0;
        public MainPage()
        {
            InitializeComponent();
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
        }
        //Disables all buttons
        private void disableButtons()
        {
            // Disabling every cell stops further moves once a result has been reached, before the
            // page navigates back.
            button1.IsEnabled = false;
            button2.IsEnabled = false;
            button3.IsEnabled = false;
            button4.IsEnabled = false;
            button5.IsEnabled = false;
            button6.IsEnabled = false;
            button7.IsEnabled = false;
            button8.IsEnabled = false;
            button9.IsEnabled = false;
        }
        //Test Winner Conditions by looking for any ways a player could win, returns a bool whether or not someone won
        private bool isWinner()
        {
            // A line needs three marks from one player, and X's third mark is the fifth mark
            // overall (X moves at counts 0, 2 and 4). With fewer than five marks no win is
            // possible, so the eight line checks are skipped.
            if (count >= 5)
            {
                // Checks the three rows, three columns and two diagonals in that order. A line
                // wins when its three Contents are equal and the first is not a single space, so
                // three empty cells never count. Because && binds tighter than ||, each line's
                // three conditions group together without extra parentheses.
                return ((button1.Content).Equals(button2.Content) && ((button1.Content).Equals(button3.Content)) && (!(button1.Content).Equals(" ")) ||
                            ((button4.Content).Equals(button5.Content)) && ((button4.Content).Equals(button6.Content)) && (!(button4.Content).Equals(" ")) ||
                            ((button7.Content).Equals(button8.Content)) && ((button7.Content).Equals(button9.Content)) && (!(button7.Content).Equals(" ")) ||
                            ((button1.Content).Equals(button4.Content)) && ((button1.Content).Equals(button7.Content)) && (!(button1.Content).Equals(" ")) ||
                            ((button2.Content).Equals(button5.Content)) && ((button2.Content).Equals(button8.Content)) && (!(button2.Content).Equals(" ")) ||
                            ((button3.Content).Equals(button6.Content)) && ((button3.Content).Equals(button9.Content)) && (!(button3.Content).Equals(" ")) ||
                            ((button1.Content).Equals(button5.Content)) && ((button1.Content).Equals(button9.Content)) && (!(button1.Content).Equals(" ")) ||
                            ((button3.Content).Equals(button5.Content)) && ((button3.Content).Equals(button7.Content)) && (!(button3.Content).Equals(" ")));
            }
                // Reached whenever count is below five.
                return false;
        }
        //Test for tie condition - if all boxes have a value, and there is no winner
        private bool isTie()
        {
            // Every cell must differ from the single-space empty marker and no line may be
            // complete. On the ninth move, a full board that also completes a line is reported as
            // a win, because the handlers test isWinner first and this check repeats it.
            return (!(button1.Content).Equals(" ") && (!(button2.Content).Equals(" ")) && (!(button3.Content).Equals(" ")) &&
                    (!(button4.Content).Equals(" ")) && (!(button5.Content).Equals(" ")) && (!(button6.Content).Equals(" ")) &&
                    (!(button7.Content).Equals(" ")) && (!(button8.Content).Equals(" ")) && (!(button9.Content).Equals(" "))
                    && !isWinner());
        }
        /* Used Modular arithmetic to determine which player's turn it is. If count % 2 = 0, then it is player X's turn.
         * If count % 2 = 1 then it is O's turn.
         * Use If Boolean statements to test if winner or if a tie, if yes to either, sends a message showing winner or tie condition
         */
        private void btn1Click(object sender, RoutedEventArgs e)
        {
            // count holds the marks placed so far: even means X is next, odd means O. For example,
            // on the first click count is 0, so X is placed, and count becomes 1 for O's turn.
            if (count % 2 == 0)
                button1.Content = "X";
            else
                button1.Content = "O";
            // Disabling the clicked cell keeps it from being marked twice, so count stays equal to
            // the number of filled cells.
            button1.IsEnabled = false;
            // Incremented before the checks, so the count >= 5 test in isWinner includes the mark
            // just placed.
            count++;
            if (isWinner())
            {
                // Only the mark just placed can complete a new line, so the clicked button's
                // Content names the winner.
                MessageBox.Show("Congratulations \"" + button1.Content.ToString() + "\" you won!!");
                disableButtons();
                // MessageBox.Show blocks until it is dismissed, so the player sees the result
                // before the page goes back in the navigation history, for example to Menu.
                this.NavigationService.GoBack();          
            }
            else if (isTie())
            {
                // Checked only when there is no winner, so a full board reaches here only without
                // a completed line.
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }
        // Same as button1click method
        private void btn2Click(object sender, RoutedEventArgs e)
        {
            // Same steps as btn1Click for button2, the middle of the top row; only this button's
            // Content and IsEnabled change.
            if (count % 2 == 0)
                button2.Content = "X";
            else
                button2.Content = "O";
            button2.IsEnabled = false;
            count++;
            if (isWinner())
            {
                MessageBox.Show("Congratulations \"" + button2.Content.ToString() + "\" you won!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
            else if (isTie())
            {
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }
        // Same as button1click method
        private void btn3Click(object sender, RoutedEventArgs e)
        {
            // button3, the top-right corner, lies on the top row, the right column and the
            // diagonal through button5 and button7.
            if (count % 2 == 0)
                button3.Content = "X";
            else
                button3.Content = "O";
            button3.IsEnabled = false;
            count++;
            if (isWinner())
            {
                MessageBox.Show("Congratulations \"" + button3.Content.ToString() + "\" you won!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
            else if (isTie())
            {
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }
        // Same as button1click method
        private void btn4Click(object sender, RoutedEventArgs e)
        {
            // button4, the middle-left cell, lies on the middle row and the left column.
            if (count % 2 == 0)
                button4.Content = "X";
            else
                button4.Content = "O";
            button4.IsEnabled = false;
            count++;
            if (isWinner())
            {
                MessageBox.Show("Congratulations \"" + button4.Content.ToString() + "\" you won!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
            else if (isTie())
            {
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }
        // Same as button1click method
        private void btn5Click(object sender, RoutedEventArgs e)
        {
            // button5, the centre, lies on four of the eight lines: the middle row, the middle
            // column and both diagonals.
            if (count % 2 == 0)
                button5.Content = "X";
            else
                button5.Content = "O";
            button5.IsEnabled = false;
            count++;
            if (isWinner())
            {
                MessageBox.Show("Congratulations \"" + button5.Content.ToString() + "\" you won!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
            else if (isTie())
            {
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }
        // Same as button1click method
        private void btn6Click(object sender, RoutedEventArgs e)
        {
            // button6, the middle-right cell, lies on the middle row and the right column.
            if (count % 2 == 0)
                button6.Content = "X";
            else
                button6.Content = "O";
            button6.IsEnabled = false;
            count++;
            if (isWinner())
            {
                MessageBox.Show("Congratulations \"" + button6.Content.ToString() + "\" you won!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
            else if (isTie())
            {
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }
        // Same as button1click method
        private void btn7Click(object sender, RoutedEventArgs e)
        {
            // button7, the bottom-left corner, lies on the bottom row, the left column and the
            // diagonal through button3.
            if (count % 2 == 0)
                button7.Content = "X";
            else
                button7.Content = "O";
            button7.IsEnabled = false;
            count++;
            if (isWinner())
            {
                MessageBox.Show("Congratulations \"" + button7.Content.ToString() + "\" you won!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
            else if (isTie())
            {
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }
        // Same as button1click method
        private void btn8Click(object sender, RoutedEventArgs e)
        {
            // button8, the bottom middle cell, lies on the bottom row and the middle column.
            if (count % 2 == 0)
                button8.Content = "X";
            else
                button8.Content = "O";
            button8.IsEnabled = false;
            count++;
            if (isWinner())
            {
                MessageBox.Show("Congratulations \"" + button8.Content.ToString() + "\" you won!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
            else if (isTie())
            {
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }
        // Same as button1click method
        private void btn9Click(object sender, RoutedEventArgs e)
        {
            // button9, the bottom-right corner, lies on the bottom row, the right column and the
            // diagonal through button1.
            if (count % 2 == 0)
                button9.Content = "X";
            else
                button9.Content = "O";
            button9.IsEnabled = false;
            count++;
            if (isWinner())
            {
                MessageBox.Show("Congratulations \"" + button9.Content.ToString() + "\" you won!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
            else if (isTie())
            {
                MessageBox.Show("The game ended in a tie!!");
                disableButtons();
                this.NavigationService.GoBack();
            }
        }

        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }
    }
}
