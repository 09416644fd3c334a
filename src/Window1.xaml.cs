/*
 * Lets the user pick one to four players with four radio buttons, then confirms the choice in a
 * message box and hides the window instead of closing it. Checked sets the count, Start_Click
 * validates it, and any attempt to close the window falls back to one player.
 */
using System.Windows;
using System.ComponentModel;

namespace Memory_Board
{
    public partial class Window1 : Window
    {
        /// <summary>
        /// Stays 0 until a radio button is checked; it is public, so it remains readable after the
        /// window is hidden.
        /// </summary>
        public int totalPlayer;
        // Event to define how many players are there
        public void Checked(object sender, RoutedEventArgs e)
        {
            if (sender == radioButton1)
            {
                totalPlayer = 1;
            }
            else if (sender == radioButton2)
            {
                totalPlayer =2;
            }

            else if (sender == radioButton3)
            {
                totalPlayer =3;
            }
            else if (sender == radioButton4)
            {
                totalPlayer=4;
            }
            else
            {
                // Any other sender resets the count to 0, which Start_Click rejects with a prompt.
                totalPlayer = 0;
            }
        }
        

        public Window1()
        {
            InitializeComponent();
        }


        //click event to confirm the total players and hide the window
        public void Start_Click(object sender, RoutedEventArgs e)
        {

            if (totalPlayer == 1)
            {
                MessageBox.Show("There will be one Player playing!");
                // Hiding rather than closing keeps this instance and its totalPlayer value alive.
                this.Hide();
            }
            else if (totalPlayer == 2)
            {
                MessageBox.Show("There will be two Players playing!");
                this.Hide();
            }
            else if (totalPlayer == 3)
            {
                MessageBox.Show("There will be three Players playing!");
                this.Hide();
            }
            else if (totalPlayer == 4)
            {
                MessageBox.Show("There will be four Players playing!");
                this.Hide();
            }
            else
            {
                // The window stays open so a choice can still be made.
                MessageBox.Show("Please select the number of players.");
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            totalPlayer = 1;
            this.Hide();
            // Cancelling the close keeps the window reusable; closing always counts as one player,
            // overwriting any earlier selection.
            e.Cancel = true;

            MessageBox.Show("There will be one Player playing!");

        }
    }
}
