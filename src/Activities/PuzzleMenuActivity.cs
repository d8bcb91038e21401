/*
 * Shows the list of puzzle categories, builds a new board when one is tapped and opens the game
 * screen, and for non-Pro users shows a banner and a full-screen advert. A tap goes from
 * PuzzleItemHolder.OnClick to PuzzleAdapter.ItemSelect, which raises OnSelectedPuzzle and lands in
 * OnPuzzleSelected. That handler prepares the category's words, builds GlobalItems.Board and, when
 * all words fit, starts PlayImagesActivity and sets PuzzleStarted. On the next OnResume, if
 * GlobalItems.ShowBigAdvertCount has reached zero or below, the full-screen advert is shown and
 * the counter reset, and PuzzleAdListener loads another advert after each one closes.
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
using WordSearch.Classes;
using WordSearch.Views;
using System.Timers;

using Plugin.InAppBilling;
using Android.Util;
using Android.Content.PM;
using Android.Gms.Ads;
using Google.Ads.Mediation.Admob;

using Newtonsoft.Json;

namespace WordSearch.Activities {
	/// <summary>
	/// This is the launcher screen and is locked to portrait.
	/// </summary>
	[Activity (Label = "PuzzleMenuActivity", MainLauncher = true, ScreenOrientation=ScreenOrientation.Portrait)]			
	public class PuzzleMenuActivity : Activity
	{


		// Event arguments used when a puzzle is selected
		public class PuzzleSelected : EventArgs
		{
			public PuzzleCategory Puzzle;
		}

		/// <summary>
		/// Binds categories to rows in list order and passes row taps out through OnSelectedPuzzle.
		/// </summary>
		public class PuzzleAdapter : RecyclerView.Adapter
		{
			List<PuzzleCategory> PuzzleCategories;
			Context context;

			// Create an EventHandler which is used to signal puzzle clicked
			public EventHandler<PuzzleSelected> OnSelectedPuzzle;

			public PuzzleAdapter (List<PuzzleCategory> puzzleCategories, Context context)
			{
				PuzzleCategories = puzzleCategories;
				this.context = context;
			}




			/// <summary>
			/// Called by a row's holder; with no subscriber the null-conditional invoke does
			/// nothing.
			/// </summary>
			public void ItemSelect(PuzzleCategory puzzle) {
				Log.Debug("PuzzleAdapter", "ItemSelect(): " + puzzle.PuzzleName);
				OnSelectedPuzzle?.Invoke(this, new PuzzleSelected { Puzzle = puzzle });
			}

			public List<PuzzleCategory> GetData() {
				return PuzzleCategories;
			}

			public override int ItemCount
			{
				get { return PuzzleCategories.Count; }
			}

			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				PuzzleItemHolder item_holder = holder as PuzzleItemHolder;

				PuzzleCategory pc = PuzzleCategories [position];
				item_holder.tvPuzzleName.Text = pc.PuzzleName;
				item_holder.ivPuzzleIcon.SetImageResource(pc.PuzzleLogoId);

				// Locked categories show a lock icon, the others a key.
				if (pc.Locked)
					item_holder.ivLock.SetImageResource(Resource.Drawable.lock_icon);
				else
					item_holder.ivLock.SetImageResource(Resource.Drawable.key_icon);

                // The holder keeps the bound category, so a click reports the row's current item
                // even after the view is recycled.
                item_holder.puzzle = pc;
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				return new PuzzleItemHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.puzzle_menu_item, parent, false), this, context);
			}
		}

		/// <summary>
		/// Each row registers itself as its own click listener and hands its bound category to the
		/// adapter.
		/// </summary>
		public class PuzzleItemHolder : RecyclerView.ViewHolder, View.IOnClickListener
		{
			private PuzzleAdapter Adapter;
			private Context context;
			public ImageView ivPuzzleIcon { get; private set; }
			public TextView tvPuzzleName { get; private set; }
			public ImageView ivLock { get; private set; }

			public PuzzleCategory puzzle { get; set; }

			public PuzzleItemHolder(View itemView, PuzzleAdapter adapter, Context context) : base(itemView)
			{
                Adapter = adapter;
				this.context = context;
                ivPuzzleIcon = itemView.FindViewById<ImageView>(Resource.Id.imageIcon);
                tvPuzzleName = itemView.FindViewById<TextView>(Resource.Id.puzzleName);
                ivLock = itemView.FindViewById<ImageView>(Resource.Id.imageLock);
                itemView.SetOnClickListener(this);
			}

			public void OnClick(View v)
            {
                Adapter.ItemSelect(puzzle);
            }
        }

		private Button bBack;

		//	This is part of obtaining some revenue from ads
		private AdView mAdView;
		private RecyclerView mRecyclerView;
		private RecyclerView.LayoutManager mLayoutManager;

		PuzzleAdapter pAdapter;


		//WHAT THIS DOES IS
		//1. Checks if not pro user, then
		//2. Initiates a add
		InterstitialAd bigAd;


		bool PuzzleStarted;  // Used to detect gridpuzzle exit and launch advert

		/// <summary>
		/// Builds the category list and, for non-Pro users only, loads the banner and creates the
		/// full-screen advert; in Pro mode bigAd is never made, and each use of it is guarded by a
		/// ProMode check.
		/// </summary>
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Create your application here
			SetContentView (Resource.Layout.activity_mycategories);

			// Create the Title
			TextView tv = FindViewById<TextView> (Resource.Id.titleView);
			tv.SetTextSize (ComplexUnitType.Sp, 20f);
			if (GlobalItems.tfGravityBold != null)
				tv.SetTypeface (GlobalItems.tfGravityBold, Android.Graphics.TypefaceStyle.Normal);

			// Create the Back Button
			bBack = FindViewById<Button> (Resource.Id.buttonBack);
			bBack.Click += delegate(object sender, EventArgs e) {
				Finish();
			};

			if (GlobalItems.tfGravityReg != null)
				bBack.SetTypeface(GlobalItems.tfGravityReg, Android.Graphics.TypefaceStyle.Normal);

			mRecyclerView = FindViewById<RecyclerView> (Resource.Id.rv);
			// A LinearLayoutManager with no orientation given lays the rows out vertically.
			mLayoutManager = new LinearLayoutManager(this);
			mRecyclerView.SetLayoutManager(mLayoutManager);

			pAdapter = new PuzzleAdapter (GlobalItems.PuzzleCategories, this);
			// Create an event subscriber so we can tell when a category has been clicked
			pAdapter.OnSelectedPuzzle += OnPuzzleSelected;

			mRecyclerView.SetAdapter (pAdapter);

			DividerItemDecoration did = new DividerItemDecoration (this, DividerItemDecoration.Vertical);
			did.SetDrawable (GetDrawable (Resource.Drawable.item_divider));
			mRecyclerView.AddItemDecoration (did);

			// Obtain revenue/incentive from adverts

			mAdView = FindViewById<AdView> (Resource.Id.adView); 
			if (GlobalItems.ProMode)
				mAdView.Visibility = ViewStates.Gone;
            else
            {
                // The request marks the advert as designed for families through the AdMob network
                // extras and also sets child-directed treatment.
                Android.OS.Bundle nExtras = new Android.OS.Bundle();
                nExtras.PutBoolean("is_designed_for_families", true);
                AdRequest request = new AdRequest.Builder()
                                        .AddNetworkExtrasBundle(Java.Lang.Class.FromType(typeof(AdMobAdapter)), nExtras)
                                                                .TagForChildDirectedTreatment(true)
                                                                .Build();
                mAdView.LoadAd(request);

                // Interstitial ad at end of each puzzle
                bigAd = new InterstitialAd(this);
                bigAd.AdUnitId = GetString(Resource.String.jalrono_weddinggame_big);
                // The listener loads the next advert each time one is closed.
                bigAd.AdListener = new PuzzleAdListener(this);
                RequestNextBigAd();
            }
		}

		/// <summary>
		/// Shows the full-screen advert only on the return from a started puzzle, and only when the
		/// shared counter, lowered by PlayImagesActivity.OnPause, is zero or below.
		/// </summary>
		protected override void OnResume() {
			base.OnResume();

			Log.Debug("PuzzleMenuActivity", "OnResume(): ShowBigAdvertCount = " + GlobalItems.ShowBigAdvertCount.ToString());
			if (GlobalItems.ShowBigAdvertCount <= 0 && PuzzleStarted && !GlobalItems.ProMode) {
				// When no advert is ready a load is requested instead, and the counter is still
				// reset, so this return shows none.
				if (bigAd.IsLoaded) {
					bigAd.Show();
				} else {
                    Log.Debug("PuzzleMenuActivity", "OnResume(): bigAd is not loaded");
					RequestNextBigAd();
				}
				// Rnd.Next(3) gives 0 to 2, so the next advert waits 2 to 4 game-screen pauses;
				// e.g. a result of 1 sets the counter to 3.
				GlobalItems.ShowBigAdvertCount = GlobalItems.Rnd.Next(3) + 2;
			}

			// Cleared on every resume, so only the first return after starting a puzzle can show
			// an advert.
			PuzzleStarted = false;
		}

		/// <summary>
		/// Public so PuzzleAdListener can call it; does nothing in Pro mode.
		/// </summary>
		public void RequestNextBigAd() {
			if (!GlobalItems.ProMode) {
                Android.OS.Bundle nExtras = new Android.OS.Bundle();
                nExtras.PutBoolean("is_designed_for_families", true);
                AdRequest request = new AdRequest.Builder()
                                                 .AddNetworkExtrasBundle(Java.Lang.Class.FromType(typeof(AdMobAdapter)), nExtras)
                                                 .TagForChildDirectedTreatment(true)
                                                 .Build();
				bigAd.LoadAd(request);
			}
		}

		private void OnPuzzleSelected(object sender, PuzzleSelected puzzle) {
            // We've selected a puzzle, onto the grid
                
            try {
                // The analytics event is sent inside a try, so a logging exception does not stop
                // the puzzle from starting.
                Android.OS.Bundle bundle = new Android.OS.Bundle();
                bundle.PutString("Category", puzzle.Puzzle.PuzzleName);
                bundle.PutString("UserID", GlobalItems.S.UserID);
                bundle.PutString("PDFCounter", GlobalItems.S.PDFCounter.ToString());
                GlobalItems.ael.LogEvent("PuzzleSelected", bundle);
            } catch (Exception) { }

			// Columns come before rows in this call, while WordGame below takes rows first.
			puzzle.Puzzle.PrepPuzzleWords (GlobalItems.S.NumColumns, GlobalItems.S.NumRows, GlobalItems.S.NumWords);

            GlobalItems.Board = new WordGame(GlobalItems.S.NumRows, GlobalItems.S.NumColumns, GlobalItems.WordObjects);
			// When not all words fit, the player stays on the menu and no advert is flagged.
			if (!GlobalItems.Board.Ready) {
				Toast.MakeText(this, "Did not fit all the words!", ToastLength.Short).Show();
			} else {
                // SHOW THE PUZZLE
				StartActivity (typeof(PlayImagesActivity));
				// Flag that will launch an advert
				PuzzleStarted = true;
			}
		}
	}

	// Advert listener for the interstitial ad
	public class PuzzleAdListener : AdListener
	{
		/// <summary>
		/// Holds the menu activity so a closed advert triggers the next load; a successful load is
		/// not acted on and failures are only logged.
		/// </summary>
		private PuzzleMenuActivity pmA;

		public PuzzleAdListener(PuzzleMenuActivity parent) {
			pmA = parent;
		}

		public override void OnAdLoaded() {
		}

		public override void OnAdFailedToLoad(int errorCode) {
			// Handle the error
			Log.Debug("PuzzleAdListener", "Failed to load ad: " + errorCode.ToString());
		}
		public override void OnAdClosed() {
			pmA.RequestNextBigAd();
		}

		public override void OnAdLeftApplication() {
		}
	}
}
