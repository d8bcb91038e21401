/*
 * Runs one word-search game: a letter grid in a LettersView, a horizontal strip of word pictures
 * that get a tick when found, a count of words left, a running clock, and, if that setting is on,
 * the next word to look for. The grid raises OnWordFound, which drives WordFound to refresh the
 * picture strip and count WordCount down; at zero it stops the clock and shows the finish dialog.
 * Time is kept in quarter seconds by a System.Timers.Timer whose callback runs off the UI thread
 * and posts the clock text back with RunOnUiThread, and hints add a penalty to the same counter. A
 * print action starts a PrintJob, and the next OnResume reads its state to charge one printout to
 * the saved settings when not in Pro mode.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using WordSearch.Classes;
using WordSearch.Views;
using System.Timers;

using Android.Print;

namespace WordSearch.Activities
{
    [Activity (Label = "PlayImagesActivity")]            
    public class PlayImagesActivity : Activity
    {
        /// <summary>
        /// Adapter for the picture strip, built over GlobalItems.WordObjects; WordFound tells it
        /// which item changed so only that frame is rebound.
        /// </summary>
        WordObjectAdapter woa;
        private RecyclerView _rv;
        private RecyclerView.LayoutManager _rvLayoutManager;
        private LettersView _lv;

        private TextView _tvWordCount;
        private TextView _tvTimer;
        private TextView _tvCanYouFind;

        /// <summary>
        /// Words still to find: set in OnCreate, lowered by WordFound, and checked in OnResume so a
        /// finished puzzle's clock is not restarted.
        /// </summary>
        private int WordCount;

        /// <summary>
        /// Changed with Interlocked because the timer callback runs on a thread-pool thread; e.g.
        /// 500 ticks is 125 seconds, shown as 02:05.
        /// </summary>
        private int QSeconds; // Quarter seconds

        private bool FlagFirstWord;

        /// <summary>
        /// Made once on the first OnResume and after that only stopped and restarted, so the
        /// elapsed time carries across pause and resume.
        /// </summary>
        private System.Timers.Timer playTimer;

        /// <summary>
        /// Print job from the last print action; OnResume reads its state once and then clears it.
        /// </summary>
        PrintJob _pj;

        /// <summary>
        /// Builds the screen: styles the toolbar title, wires the picture strip and the letter
        /// grid, and sets the starting word count and fonts; the clock is started in OnResume, not
        /// here.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.activity_main);

            // Setup the header bar
            Android.Widget.Toolbar _toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.mainMenuHeaderBar);
            SetActionBar(_toolbar);
            ActionBar.Title = "Word Search";

            // The toolbar's title is one of its child views, so each TextView child gets a larger
            // size, the bold font when it is loaded, and white text.
            int count = _toolbar.ChildCount;
            for (int i = 0; i < count; i++)
            {
                View view = _toolbar.GetChildAt(i);
                // An exact type comparison, so subclasses of TextView among the children are not
                // restyled.
                if (view.GetType() == typeof(TextView))
                {
                    // On the header menu do not go off page
                    TextView Tab = (TextView)view;
                    Tab.SetTextSize(ComplexUnitType.Sp, 24);
                    if (GlobalItems.tfGravityBold != null)
                        Tab.SetTypeface(GlobalItems.tfGravityBold, Android.Graphics.TypefaceStyle.Normal);
                    Tab.SetTextColor(Android.Graphics.Color.White);
                }
            }

            // Shows the up arrow; a press arrives as Android.Resource.Id.Home in
            // OnOptionsItemSelected, which finishes the activity.
            ActionBar.SetDisplayHomeAsUpEnabled(true);

            // Setup the adapter for the individual word pictures
            woa = new WordObjectAdapter(GlobalItems.WordObjects);

            // Setup the recycler view.
            _rv = FindViewById<RecyclerView>(Resource.Id.rv);
            // The word pictures scroll in a single row.
            _rvLayoutManager = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
            _rv.SetLayoutManager(_rvLayoutManager);
            _rv.SetAdapter(woa);

            // Setup the Letters View
            _lv = FindViewById<LettersView>(Resource.Id.lv);
            // Every word the player finds in the grid arrives in WordFound through this event.
            _lv.OnWordFound += WordFound;

            _tvWordCount = FindViewById<TextView>(Resource.Id.tvWordCount);
            _tvTimer = FindViewById<TextView>(Resource.Id.tvTimer);
            _tvCanYouFind = FindViewById<TextView>(Resource.Id.tvCanYouFind);

            // Words found before the activity was made again, e.g. on rotation, are not counted.
            WordCount = GlobalItems.Board.WordObjects.FindAll(wo => !wo.Found).Count;
            _tvWordCount.Text = "There are " + WordCount.ToString() + " words hidden";


            _tvWordCount.SetTextSize(ComplexUnitType.Sp, 16);
            _tvTimer.SetTextSize(ComplexUnitType.Sp, 16);
            _tvCanYouFind.SetTextSize(ComplexUnitType.Sp, 16);

            // When the regular font was not loaded, the three labels keep their default typeface.
            if (GlobalItems.tfGravityReg != null)
            {
                _tvWordCount.SetTypeface(GlobalItems.tfGravityReg, Android.Graphics.TypefaceStyle.Normal);
                _tvTimer.SetTypeface(GlobalItems.tfGravityReg, Android.Graphics.TypefaceStyle.Normal);
                _tvCanYouFind.SetTypeface(GlobalItems.tfGravityReg, Android.Graphics.TypefaceStyle.Normal);
            }

            FlagFirstWord = true;

            _pj = null;
        }

        /// <summary>
        /// Settles any print job started from this screen, then starts or restarts the clock, then
        /// refreshes the next-word prompt.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Have we finished a printout?

            if (_pj != null)
            {
                String log = "";
                // A job that is queued, started or completed counts as a used printout; blocked,
                // cancelled or failed alone do not.
                bool reducePrintouts = false;
                if (_pj.IsBlocked)
                {
                    log += "Blocked ";
                }
                if (_pj.IsCancelled)
                {
                    log += "Cancelled ";
                }
                if (_pj.IsCompleted)
                {
                    log += "Completed ";
                    reducePrintouts = true;
                }
                if (_pj.IsFailed)
                {
                    log += "Failed ";
                }
                if (_pj.IsQueued)
                {
                    log += "Queued ";
                    reducePrintouts = true;
                }
                if (_pj.IsStarted)
                {
                    log += "Started ";
                    reducePrintouts = true;
                }
                Android.Util.Log.Debug("PlayImagesActivity", "PJ=" + log + " reducePrintouts=" + reducePrintouts.ToString() + "  <-- #######");

                if (reducePrintouts)
                {
                    // check if Pro Mode
                    if (!GlobalItems.ProMode) {
                        // One printout is used per job and the count is held at zero, e.g. 1
                        // becomes 0 and 0 stays 0, before the settings are saved.
                        GlobalItems.S.Printouts--;
                        if (GlobalItems.S.Printouts < 0)
                            GlobalItems.S.Printouts = 0;
                        GlobalItems.S.Save();
                        Toast.MakeText(this, "You now have " + (GlobalItems.S.Printouts).ToString() + " left", ToastLength.Short).Show();

                        Android.Util.Log.Debug("PlayImagesActivity", "Printouts remaining=" + GlobalItems.S.Printouts.ToString());
                    }
                }
                // Cleared so the same job is not charged again on a later resume.
                _pj = null;
            }

            // Start the timer
            if (playTimer != null)
            {
                // A finished puzzle keeps its time.
                if (WordCount > 0)
                    playTimer.Start();
            }
            else
            {
                // First resume: the timer repeats every 250 ms, so four ticks make one second.
                playTimer = new System.Timers.Timer();
                playTimer.Elapsed += PlayTimer_Elapsed;
                playTimer.AutoReset = true;
                playTimer.Interval = 250;

                playTimer.Start();
                QSeconds = 0;
            }

            // Without ShowWord the label shows only the prompt; with it, the first unfound word in
            // board order is added in capitals.
            String sCanYouFind = "Can you find:";
            if (GlobalItems.S.ShowWord)
            {
                // Cycle through words to display next unfound word
                for (int i = 0; i < GlobalItems.Board.WordObjects.Count; i++)
                {
                    if (!GlobalItems.Board.WordObjects[i].Found)
                    {
                        sCanYouFind = sCanYouFind + " " + GlobalItems.Board.WordObjects[i].Word.ToUpper();
                        break;
                    }
                }
            }
            _tvCanYouFind.Text = sCanYouFind;

        }

        /// <summary>
        /// Stops the clock while the screen is hidden and lowers the shared counter that
        /// PuzzleMenuActivity checks before showing its full-screen advert.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            // OnResume always runs before OnPause in the activity lifecycle, so the timer exists
            // here.
            playTimer.Stop();

            GlobalItems.ShowBigAdvertCount--;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.puzzleplay_actions_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Runs on a thread-pool thread every 250 ms; the clock label changes only on whole
        /// seconds, when the count is a multiple of four.
        /// </summary>
        private void PlayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            System.Threading.Interlocked.Increment(ref QSeconds);
            // A hint adds 80 at once, a multiple of four, so whole seconds still fall on a tick
            // after a penalty.
            if ((QSeconds % 4) == 0)
            {
                int seconds = QSeconds / 4;

                int mins = seconds / 60;
                int secs = seconds % 60;

                // E.g. QSeconds 1000 gives 250 seconds, that is 4 minutes 10 seconds, shown as
                // 04:10; minutes are not capped, so 100 minutes shows as 100:00.
                String printSecs = mins.ToString().PadLeft(2, '0') + ":" + secs.ToString().PadLeft(2, '0');

                // Views may only be changed on the UI thread, so the text is posted there.
                RunOnUiThread(() => { _tvTimer.Text = printSecs; });
            }
        }


        /// <summary>
        /// Handles one found word from the grid: ticks its picture, counts down, updates the
        /// messages and, when none are left, ends the game.
        /// </summary>
        private void WordFound(object sender, WordObjectEventArgs woea)
        {
            String sCanYouFind = "Can you find:";

            // Rebinds just the found word's frame so its tick appears.
            woa.NotifyItemUpdated(woea.WO);

            // WordCount starts at the number of words left to find, so this assumes OnWordFound fires
            // once per word; the messages step down from "N more" to "All done!" at zero.
            WordCount--;
            // E.g. with 5 left the text reads "You need to find 5 more"; 3, 2 and 1 get their own
            // messages, and zero or below ends the game.
            if (WordCount > 3)
            {
                _tvWordCount.Text = "You need to find " + WordCount.ToString() + " more";
            }
            else if (WordCount == 3)
            {
                _tvWordCount.Text = "Just three more to go";
            }
            else if (WordCount == 2)
            {
                _tvWordCount.Text = "Two ...";
            }
            else if (WordCount == 1)
            {
                _tvWordCount.Text = "Last one!";
            }
            else
            {
                _tvWordCount.Text = "All done!";
                sCanYouFind = "You found all the words!";
                // Stopping the clock before the dialog fixes the time it reports.
                playTimer.Stop();
                ShowFinishDialog();
            }
            // update
            if (GlobalItems.S.ShowWord && WordCount > 0)
            {
                // Cycle through words to display next unfound word
                for (int i = 0; i < GlobalItems.Board.WordObjects.Count; i++)
                {
                    // The prompt names the first unfound word in board order, the same choice
                    // OnResume makes.
                    if (!GlobalItems.Board.WordObjects[i].Found)
                    {
                        sCanYouFind = sCanYouFind + " " + GlobalItems.Board.WordObjects[i].Word.ToUpper();
                        break;
                    }
                }
            }
            _tvCanYouFind.Text = sCanYouFind;

        }

        /// <summary>
        /// Reports whole seconds, dropping leftover quarters, e.g. QSeconds 250 gives 62 seconds;
        /// the icon is the picture of a board word picked at random.
        /// </summary>
        private void ShowFinishDialog() {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle("Great job!");
            builder.SetMessage("Excellent work. You've finished this puzzle in just " + ((QSeconds / 4).ToString()) + " seconds.");
            builder.SetIcon(GetDrawable(GlobalItems.Board.WordObjects[GlobalItems.Rnd.Next(GlobalItems.Board.WordObjects.Count)].Image));
            // Finishing closes the game screen and returns to the screen that started it.
            builder.SetPositiveButton ("Finish", (s,e) => { Finish(); });
            builder.Create().Show();
        }

        /// <summary>
        /// Binds each WordObject to one picture frame in list order; the list is held by reference,
        /// so a word's Found flag is read again on every bind.
        /// </summary>
        public class WordObjectAdapter : RecyclerView.Adapter
        {
            List<WordObject> WordObjects;

            public WordObjectAdapter(List<WordObject> LWO)
            {
                WordObjects = LWO;
            }

            /// <summary>
            /// Finds the row by the word's position in the list; a word not in this list gives -1
            /// and is ignored.
            /// </summary>
            public void NotifyItemUpdated(WordObject wo) {
                int index = WordObjects.IndexOf(wo);
                if (index >= 0)
                    NotifyItemChanged(index);
            }

            public override int ItemCount
            {
                get { return WordObjects.Count; }
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                ImageFrameHolder frame_holder = holder as ImageFrameHolder;
                frame_holder.Image.SetImageResource(WordObjects[position].Image);
                // Invisible rather than Gone keeps the frame's layout the same whether the tick
                // shows or not.
                frame_holder.Tick.Visibility = WordObjects[position].Found ? ViewStates.Visible : ViewStates.Invisible;
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Not attached to the parent here, because the RecyclerView adds the row view
                // itself.
                return new ImageFrameHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.image_frame_item, parent, false));
            }
        }

        /// <summary>
        /// Forces every picture to a square of GlobalItems.ImageSizPx pixels, through both the
        /// maximum height and the layout size.
        /// </summary>
        public class ImageFrameHolder : RecyclerView.ViewHolder
        {
            public ImageView Image { get; private set; }
            public ImageView Tick { get; private set; }
            public ImageFrameHolder(View itemView) : base(itemView)
            {
                Image = itemView.FindViewById<ImageView>(Resource.Id.image);
                Tick = itemView.FindViewById<ImageView>(Resource.Id.tick);
                Image.SetMaxHeight(GlobalItems.ImageSizPx);
                // The cast relies on the image's parent in image_frame_item being a FrameLayout.
                FrameLayout.LayoutParams lp = Image.LayoutParameters as FrameLayout.LayoutParams;
                lp.Height = GlobalItems.ImageSizPx;
                lp.Width = GlobalItems.ImageSizPx;
                Image.LayoutParameters = lp;
            }
        }

        /// <summary>
        /// Handles the up arrow, hint and print actions; any other item goes to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            bool returnvalue = false;

            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    {
                        Finish();
                        returnvalue = true;
                    }
                    break;

                case Resource.Id.action_hint:
                    {
                        // The penalty is charged only when ShowHint returns true.
                        if (_lv.ShowHint())
                            System.Threading.Interlocked.Add(ref QSeconds, 80);  // Add 20 secs penalty to player's score

                        returnvalue = true;
                    }
                    break;

                case Resource.Id.action_print:
                    {
                        // Printing is allowed with printouts left or in Pro mode; the printout is
                        // charged later in OnResume, once the job's state can be read.
                        if (GlobalItems.S.Printouts > 0 || GlobalItems.ProMode)
                        {
                            PrintManager pM = (PrintManager)GetSystemService(PrintService);

                            FindViewById<RelativeLayout>(Resource.Id.printPage);

                            WSPrintDocAdapter pda = new WSPrintDocAdapter(this, GlobalItems.Board);
                            // The job is kept so OnResume can read its state when this activity
                            // comes back to the front.
                            _pj = pM.Print("WordSearchPrintJob", pda, null);
                            // The analytics event is sent inside a try, so an exception while
                            // logging does not stop the print.
                            try
                            {
                                Android.OS.Bundle bundle = new Android.OS.Bundle();
                                bundle.PutString("Country", Java.Util.Locale.Default.Country);
                                bundle.PutString("Language", Java.Util.Locale.Default.Language);
                                bundle.PutString("Device", Android.OS.Build.Manufacturer + ";" + Android.OS.Build.Model);
                                bundle.PutString("UserID", GlobalItems.S.UserID);
                                bundle.PutString("PDFCounter", GlobalItems.S.PDFCounter.ToString());
                                GlobalItems.ael.LogEvent("PrintPuzzle", bundle);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            Toast.MakeText(this, "Sorry - you do not have any Printouts remaining!", ToastLength.Short).Show();
                        }
                    }
                    break;


                default:
                    returnvalue = base.OnOptionsItemSelected(item);
                    break;
            }

            return returnvalue;
        }
    }
}
