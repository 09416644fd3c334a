using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.IO;



namespace Memory_Board
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// The constructor loop pairs cards by member position and ToImageName turns names into
        /// file names, so there must be exactly ten members, one per pair.
        /// </summary>
        private enum pics { Apple, Umbrella, Orange, Dog, Cat, SmileyFace, House, Banana, Pencil, Stapler }// this is to hold the names of my pictures

        public MainWindow() //the constructor for MainWindow needs to do what new game does but user keeps score
        {
            // Shown before InitializeComponent, so the board is built only after the menu closes;
            // menuBoard already exists because field initializers run before the constructor body.
            menuBoard.ShowDialog();//this can be used as a startup board board
            InitializeComponent();

            for (int i = 0; i < 20; i++)//starting this process up by entering 20 integers to create an array of picture indexes that have the locations of the cards well shuffle it later
            {
                // i / 2 gives 0,0,1,1,...,9,9, so each of the ten pictures appears exactly twice;
                // cards 18 and 19 are both Stapler before the shuffle.
                cards.Add((pics)(i / 2));
            }

            //clear away stuff from previous sessions
            Pic1.Source = null;
            Pic2.Source = null;
            Pic3.Source = null;
            Pic4.Source = null;

            //start a new game
            NewGame();

            //set max number of players determined by the user
            max = menuBoard.totalPlayer;

            // Opened in append mode, so each game adds its twenty card names after earlier ones
            // rather than replacing them; the file lands in the working directory.
            using (StreamWriter sw = new StreamWriter("IndexLocations.txt", true))//this is done to log all of the index's name chosen by th randomizer
            {

                for (int i = 0; i < cards.Count; i++)//used to print out the index on the log
                {
                    sw.WriteLine(cards[i]);
                }

                // A line holding one space separates one game's listing from the next.
                sw.WriteLine(" ");

            }

            //the code below is meant to show that the pointer is where Player 1s score should be increased on the log
            Pic1.Source = arrowSource;

            // One-second ticks; the handler is attached only here, so restarting the timer for a
            // new game never adds a second one.
            Timer.Interval = new TimeSpan(0, 0, 1);
            Timer.Tick += new EventHandler(Timer_Tick);

            //the code below starts the timer only when it is a single player game
            if (max == 1)
            {
                Timer.Start();
            }
        }


        private string firstCardClicked; //this holds the image name of the card
        private Image display; //this holds the image name location of the card so I can reset the image if it was a failed pair
        private Button first; //this needs to be the first button that was clicked so that if it failed our pair, we can clear the picture out



        private List<pics> cards = new List<pics>(); //array to hold the indexes locations
        private int order = 0;//this checks the order in which at least two cards were clicked on

        private int pairs = 0; //this is to calculate how many pairs have been found


        /// <summary>
        /// 1-based seat whose turn it is, from 1 to max.
        /// </summary>
        public int activePlayerNumber = 1;//this is to keep track of the player turns based upon the spot number

        private int player1score = 0; //the variables below hold the score of the players
        private int player2score = 0;
        private int player3score = 0;
        private int player4score = 0;

        private int max = 1; //max points to how many players we have determined from the menu

        private BitmapImage arrowSource = new BitmapImage(new Uri("arrow.jpg", UriKind.Relative));//this points to current players turn

        private Window1 menuBoard = new Window1();//this is the start up menu board

        //timer code controls below
        private int time = 60;
        /// <summary>
        /// DispatcherTimer raises Tick on the UI thread, which lets Timer_Tick set TimeHolder and
        /// the buttons directly.
        /// </summary>
        DispatcherTimer Timer = new DispatcherTimer();//this will not work unless we import the: using System.Windows.Threading; into our program



        private string ToImageName(pics picture)//pics is a type defined in my main code, I have to use pics for the parameter type.
        {
            // The smiley face file name has a space and cannot come from the enum name, so it is
            // mapped by hand.
            if (picture == pics.SmileyFace) //this has to be an equality operator because picture has to be these specific types
            {
                return "smiley face.jpg";
            }
            else
            {
                // For example pics.Banana gives "Banana.jpg".
                return picture.ToString() + ".jpg";//.ToString converts above created individual pictures to string so they can be displayed
            }
        }



        private void SetImageSource(Image myImage, int index)
        {
            myImage.Source = new BitmapImage(new Uri(ToImageName(cards[index]), UriKind.Relative));
        }



        private void myButtonClicked(object sender, EventArgs e)//button for each menu spot, this get changed for the pair parameters
        {

            Button theButton = (Button)sender;
            string buttonName = theButton.Name;

            // Relies on the XAML names: "button12" gives "12", which selects "display12" and card
            // index 11.
            string theNumber = buttonName.Replace("button", "");

            string otherImageName = "display" + theNumber;

            int index = int.Parse(theNumber) - 1;

            Image myImage = (Image)FindName(otherImageName);




            // Rotates in the button's plane about its centre, set by
            // RenderTransformOrigin="0.5,0.5" in the XAML, from 180 to 360 degrees over 0.3
            // seconds.
            DoubleAnimation rotation = new DoubleAnimation();//The parameter will be the x-axis which will make it look like flipping it over
            rotation.From = 180;
            rotation.To = 360;
            rotation.Duration = new Duration(TimeSpan.FromSeconds(.3));
            //vvvv After you process the above vvvv
            RotateTransform spin = new RotateTransform();
            theButton.RenderTransform = spin;

            spin.BeginAnimation(RotateTransform.AngleProperty, rotation);




            // order is 0 with no card face up, 1 with one card up, and 2 once a pair has been
            // judged.
            if (order < 2)//since we want a 2 click process, I said if order is less than two
            {

                if (order == 0)//checks if order is 0
                {
                    firstCardClicked = ToImageName(cards[index]);
                    first = theButton;
                    display = myImage;
                    SetImageSource(display, index);
                    scoreDisplay();
                }

                else if (order == 1)
                {
                    string secondImageName = ToImageName(cards[index]);//this is saying holder = the random shuffled card type to a string that reps a picture
                    // Cards match when their file names match, which means the same pics value.
                    if (firstCardClicked == secondImageName)//code for if they are the same picture, if the two selected cards are the same
                    {
                        // Reference comparison: only clicking the very same card again lands here,
                        // since two distinct cards with one picture have separate Image controls.
                        if (display == myImage)//clicking the same shown picture again is not counted as a match
                        {
                            MessageBox.Show("You already chose that card please choose another card.");
                            // Setting order to 0 here, plus the increment at the end of this
                            // branch, leaves order at 1, so the first card stays picked and the
                            // next click is treated as its partner.
                            order = 0;
                        }
                        if (display != myImage)
                        {
                            SetImageSource(myImage, index);//code to display the image that matches since they are the same image
                            MessageBox.Show("You found a match!");

                            myImage.IsEnabled = false;//disable the button last
                            first.IsEnabled = false;//disable the first clicked
                            theButton.IsEnabled = false;//disable the button last
                            pairs++;//adding up the pair count


                            // Only a miss advances activePlayerNumber, so a player who finds a
                            // match keeps the turn.
                            if (activePlayerNumber == 1)
                            {
                                player1score++;
                            }

                            if (activePlayerNumber == 2)
                            {
                                player2score++;
                            }

                            if (activePlayerNumber == 3)
                            {
                                player3score++;
                            }

                            if (activePlayerNumber == 4)
                            {
                                player4score++;
                            }

                            scoreDisplay();//add to the score of the winning player
                            // Both cards hold the same picture, so the second card's index gives
                            // the first image the same source.
                            SetImageSource(display, index);//this is the running and displaying of the loser's code from above, it happens one more time to show both images are the same
                        }
                    }
                    else
                    {
                        SetImageSource(myImage, index);//code to display the image if they are a loser
                        MessageBox.Show("Not a match");

                        //the turn counter moves to the next player
                        if (activePlayerNumber == 1)
                        {
                            // With one player max is 1, so player 1 keeps the turn and the arrow
                            // stays on Pic1.
                            if (activePlayerNumber == max)//max is how many players there are, if the player is set to the max it resets the turn to player 1
                            {
                                activePlayerNumber = 1;
                                MessageBox.Show("It is Player 1's Turn!");
                            }
                            else
                            {
                                activePlayerNumber++;
                                MessageBox.Show("It is Player 2's Turn!");
                                Pic1.Source = null;
                                Pic2.Source = arrowSource;//this sets the user display screen to the next player of the game
                            }
                        }

                        else if (activePlayerNumber == 2)
                        {

                            if (activePlayerNumber == max)//max is how many players there are, if the player is set to the max it resets the turn to player 1
                            {
                                activePlayerNumber = 1;
                                MessageBox.Show("It is Player 1's Turn!");
                                Pic2.Source = null;//this sets the user display screen to the first player of the game
                                Pic1.Source = arrowSource;
                            }
                            else
                            {
                                activePlayerNumber++;
                                MessageBox.Show("It is Player 3's Turn!");
                                Pic2.Source = null;
                                Pic3.Source = arrowSource;//this sets the user display screen to the next player of the game
                            }

                        }


                        else if (activePlayerNumber == 3)
                        {

                            if (activePlayerNumber == max)//max is how many players there are, if the player is set to the max it resets the turn to player 1
                            {
                                activePlayerNumber = 1;
                                MessageBox.Show("It is Player 1's Turn!");
                                Pic3.Source = null;//this sets the user display screen to the first player of the game
                                Pic1.Source = arrowSource;
                            }
                            else
                            {
                                activePlayerNumber++;
                                MessageBox.Show("It is Player 4's Turn!");
                                Pic3.Source = null;
                                Pic4.Source = arrowSource;//this sets the user display screen to the next player of the game
                            }

                        }
                        else
                        {
                            Pic4.Source = null;
                            Pic1.Source = arrowSource;//you can assume in any other circumstance it is back to player 1's turn and it sets the display screen accordingly
                            activePlayerNumber = 1;
                            MessageBox.Show("It is Player 1's Turn!");
                        }
                        scoreDisplay();//the final change of other player turns happens at the end of the loser code

                        // These clears run only after the modal "Not a match" and turn messages
                        // are dismissed, so both faces stay visible until the player closes them.
                        myImage.Source = null;
                        display.Source = null;
                    }

                }
                order++;//ending part of the if statement that can change the order number to two which is true for the menu story above
            }

            else//two cards were already clicked, so this click starts a new pair
            {
                firstCardClicked = ToImageName(cards[index]);
                first = theButton;
                display = myImage;
                order = 1;
                SetImageSource(display, index);
            }


            // Twenty cards make ten pairs, so this is true only after the final match.
            if (pairs == 10) // this is the winner on who's turn it is and who wins based upon score
            {
                // Winner tests are strict: a player counts only when above every other score, so
                // unused seats at zero never win.
                if (player1score > player2score && player1score > player3score && player1score > player4score)
                {
                    //add timer text push in winning message box
                    if (max == 1)
                    {
                        Timer.Stop();
                        MessageBox.Show($"You found all of the pairs with {time} seconds left!");
                    }
                    else
                    {
                        MessageBox.Show("The Winner is: Player 1 with a score of " + player1score);
                    }
                }
                if (player2score > player1score && player2score > player3score && player2score > player4score)
                {
                    MessageBox.Show("The Winner is: Player 2 with a score of " + player2score);

                }

                if (player3score > player1score && player3score > player2score && player3score > player4score)
                {
                    MessageBox.Show("The Winner is: Player 3 with a score of " + player3score);

                }

                if (player4score > player1score && player4score > player2score && player4score > player3score)
                {
                    MessageBox.Show("The Winner is: Player 4 with a score of " + player4score);

                }

                //if there is a tie we can set the checker here, this tells us if the score was tied and not higher than anything previouslly set
                if ((player1score == player2score && player1score > player3score && player1score > player4score) || (player1score == player3score && player1score > player2score && player1score > player4score) || (player1score == player4score && player1score > player3score && player1score > player2score) || (player2score == player3score && player2score > player1score && player2score > player4score) || (player2score == player4score && player2score > player1score && player2score > player3score) || (player3score == player4score && player3score > player1score && player3score > player2score))
                {
                     if (player1score == player2score && player1score > player3score && player1score > player4score)
                    {
                        MessageBox.Show("There was a Tie! The winners are Player 1 and 2!");

                    }
                     if (player1score == player3score && player1score > player2score && player1score > player4score)
                    {
                        MessageBox.Show("There was a Tie! The winners are Player 1 and 3!");

                    }
                     if (player1score == player4score && player1score > player2score && player1score > player3score)
                    {
                        MessageBox.Show("There was a Tie! The winners are Player 1 and 4!");

                    }
                     if (player2score == player3score && player2score > player1score && player2score > player4score)
                    {
                        MessageBox.Show("There was a Tie! The winners are Player 2 and 3!");

                    }
                     if (player2score == player4score && player2score > player1score && player2score > player3score)
                    {
                        MessageBox.Show("There was a Tie! The winners are Player 2 and 4!");

                    }
                     if (player3score == player4score && player3score > player1score && player3score > player2score)
                    {
                        MessageBox.Show("There was a Tie! The winners are Player 3 and 4!");

                    }
                }

                //three players can tie only in a four player game, with 3, 3, 3 and 1 pairs
                if (player1score == player2score && player1score == player3score && player1score > player4score)
                {
                    MessageBox.Show("There was a Tie! The winners are Player 1, 2 and 3!");
                }
                if (player1score == player2score && player1score == player4score && player1score > player3score)
                {
                    MessageBox.Show("There was a Tie! The winners are Player 1, 2 and 4!");
                }
                if (player1score == player3score && player1score == player4score && player1score > player2score)
                {
                    MessageBox.Show("There was a Tie! The winners are Player 1, 3 and 4!");
                }
                if (player2score == player3score && player2score == player4score && player2score > player1score)
                {
                    MessageBox.Show("There was a Tie! The winners are Player 2, 3 and 4!");
                }
            }

        }



        //these next few lines of code are the menu buttons
        private void NewGame_clicked(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("You have started a new game!");

            NewGame();

            menuBoard.ShowDialog();

            // This has to follow NewGame(), which resets max to 1; the dialog supplies the player
            // count actually used.
            max = menuBoard.totalPlayer;//this starts the set up with the number of players selected by the user

            MessageBox.Show("It is Player 1's Turn!");

            using (StreamWriter sw = new StreamWriter("IndexLocations.txt", true))//this makes the shuffled results visible to the logger
            {

                for (int i = 0; i < cards.Count; i++)
                {
                    sw.WriteLine(cards[i]);
                }

                sw.WriteLine(" ");

            }

            // The timer starts only after the menu dialog closes, so time spent choosing players
            // isn't counted.
            if(max == 1)//if there is one user timer is started
            {
                Timer.Start();
            }
            else//if there was a timer and a single player turns the message over and hides the result on the display
            {
                // Clears a countdown left over from an earlier single-player game.
                TimeHolder.Text = null;
            }
        }

        private void NewGame()//codes the rest of the shuffling process
        {
            Random randomizer = new Random();

            //to shuffle the array of cards, we can kick it up with an algorithim swap method for shufling arrays
            for (int i = 0; i < cards.Count; i++)//since we have 20 elements we can just use cards
            {
                pics holder = cards[i];//pics is a type created from the enum method, the winning pic is now equal to card i
                // Next(i, Count) returns i to Count - 1, so a card may swap with itself; this
                // swap-forward shuffle gives each ordering the same chance.
                int shuffler = randomizer.Next(i, cards.Count);
                cards[i] = cards[shuffler];// swap one of the card locations with another random picture random next has two parameters, the lower limit inclusive and the upper limit exclusive
                cards[shuffler] = holder;//swap one of the card locations with another random picture

                //Below enable all the buttons and clear their images
                for (int j = 1; j <= cards.Count; j++)
                {
                    Button theButton = (Button)FindName("button" + j);
                    theButton.IsEnabled = true;

                    Image display = (Image)FindName("display" + j);
                    display.Source = null;
                }


                //the below code is for resetting everything if a new game is chosen.
                ScoreBox.Text = null;
                ScoreBox2.Text = null;
                ScoreBox3.Text = null;
                ScoreBox4.Text = null;

                pairs = 0;
                order = 0;
                player1score = 0;
                player2score = 0;
                player3score = 0;
                player4score = 0;

                activePlayerNumber = 1;
                // NewGame always drops max back to 1, so every caller must read
                // menuBoard.totalPlayer after calling it, never before.
                max = 1;

                Pic1.Source = arrowSource;
                Pic2.Source = null;
                Pic3.Source = null;
                Pic4.Source = null;

                // Stopping here and refilling time keeps a previous single-player countdown from
                // running into the next game.
                Timer.Stop();
                time = 60;
            }
        }

        /// <summary>
        /// All four boxes are written, so unused seats show 0.
        /// </summary>
        private void scoreDisplay()//this is a setter method for changing the score after an action
        {
            ScoreBox.Text = player1score.ToString();
            ScoreBox2.Text = player2score.ToString();
            ScoreBox3.Text = player3score.ToString();
            ScoreBox4.Text = player4score.ToString();
        }


        private void Timer_Tick(object sender, EventArgs e)//another helper method used to control the DispatcherTimer
        {
            // The display shows 59 after the first second and 0 after sixty ticks; the stop and
            // "Time's Up!" come on the sixty-first tick.
            if (time > 0)
            {
                time--;
                TimeHolder.Text = time.ToString();
            }
            else
            {
                Timer.Stop();
                MessageBox.Show("Time's Up!");
                MessageBox.Show($"You were able to find {pairs} pairs! Try to find all of them next time!");

                //this is a loop that goes through the whole list to disable all of the buttons on timer end.
                for (int j = 1; j <= cards.Count; j++)
                {
                    Button theButton = (Button)FindName("button" + j);
                    theButton.IsEnabled = false;
                }

            }
        }
    }
}
