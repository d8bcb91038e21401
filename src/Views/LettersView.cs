/*
 * Draws GlobalItems.Board and turns a drag across it into found words. OnTouchEvent maps each
 * touch point to a clamped cell and records where the swipe starts and ends. On release,
 * CheckSwipe reads the straight line of letters and compares it both ways with the words still to
 * find; a match marks the word found, keeps its line for drawing and raises OnWordFound. ShowHint
 * highlights cells using the positions WordGame stored in each word.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using WordSearch.Classes;

namespace WordSearch.Views
{
    /// <summary>
    /// The letter grid of GlobalItems.Board: a swipe along a straight line of cells finds the word
    /// that they spell.
    /// </summary>
    public class LettersView : View
    {
        /// <summary>
        /// Raised at most once per release, carrying the word that was found.
        /// </summary>
        public event EventHandler<WordObjectEventArgs> OnWordFound;

        // The swipe in cells; startRow is -1 when there is none.
        int startRow = -1, startColumn, endRow, endColumn;
        // Found words as { startRow, startColumn, endRow, endColumn }, and hinted cells as row * Columns + column.
        readonly List<int[]> foundLines = new List<int[]>();
        /// <summary>
        /// Each cell is stored as a single index: on 10 columns, row 2 column 3 is 23.
        /// </summary>
        readonly List<int> hints = new List<int>();

        public LettersView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        private float CellSize(WordGame board)
        {
            // Cells are square and sized by the tighter side. A 1080 by 1200 view with a 10 by 10
            // board gives min(108, 120) = 108, and the leftover space at the bottom stays blank.
            return Math.Min((float)Width / board.Columns, (float)Height / board.Rows);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            WordGame board = GlobalItems.Board;
            float cell = CellSize(board);
            Paint paint = new Paint();

            // The painting order is background, hints, found lines, then the current swipe, with
            // the letters last so they stay readable over the translucent strokes.
            canvas.DrawColor(Color.White);
            paint.Color = Color.Yellow;
            foreach (int hint in hints)
            {
                int r = hint / board.Columns, c = hint % board.Columns;
                canvas.DrawRect(c * cell, r * cell, (c + 1) * cell, (r + 1) * cell, paint);
            }

            // Round caps on a stroke 0.7 of a cell wide turn each line into a capsule that covers
            // its end letters as well.
            paint.StrokeWidth = cell * 0.7f;
            paint.StrokeCap = Paint.Cap.Round;
            paint.Color = new Color(0, 200, 0, 110);
            foreach (int[] line in foundLines)
                DrawLine(canvas, line[0], line[1], line[2], line[3], cell, paint);
            // A swipe that is not straight is not drawn, and it also finds nothing on release.
            if (startRow >= 0 && IsStraight())
            {
                paint.Color = new Color(0, 120, 255, 110);
                DrawLine(canvas, startRow, startColumn, endRow, endColumn, cell, paint);
            }

            paint.Color = Color.Black;
            paint.TextSize = cell * 0.6f;
            paint.TextAlign = Paint.Align.Center;
            for (int r = 0; r < board.Rows; r++)
                for (int c = 0; c < board.Columns; c++)
                    canvas.DrawText(board.Letters[r, c].ToString(), (c + 0.5f) * cell, (r + 0.72f) * cell, paint);
        }

        private void DrawLine(Canvas canvas, int r1, int c1, int r2, int c2, float cell, Paint paint)
        {
            // Each line runs from the centre of one cell to the centre of the other.
            canvas.DrawLine((c1 + 0.5f) * cell, (r1 + 0.5f) * cell, (c2 + 0.5f) * cell, (r2 + 0.5f) * cell, paint);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            WordGame board = GlobalItems.Board;
            float cell = CellSize(board);
            // Clamping keeps a finger dragged outside the view on an edge cell, so Letters is
            // never indexed out of range.
            int row = Math.Clamp((int)(e.GetY() / cell), 0, board.Rows - 1);
            int column = Math.Clamp((int)(e.GetX() / cell), 0, board.Columns - 1);

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    startRow = row;
                    startColumn = column;
                    endRow = row;
                    endColumn = column;
                    break;
                case MotionEventActions.Move:
                    endRow = row;
                    endColumn = column;
                    break;
                case MotionEventActions.Up:
                    // A release with no recorded press (startRow is -1) is ignored.
                    if (startRow < 0)
                        return true;
                    endRow = row;
                    endColumn = column;
                    CheckSwipe(board);
                    // Clearing the start removes the blue swipe line on the next draw.
                    startRow = -1;
                    break;
            }
            Invalidate();
            // Returning true claims the gesture, so the Move and Up events keep coming to this
            // view.
            return true;
        }

        private bool IsStraight()
        {
            // A swipe is straight when it stays in the same row or column, or when its row and
            // column offsets are equal: (1,1) to (4,4) passes, (1,1) to (3,4) does not.
            return startRow == endRow || startColumn == endColumn || Math.Abs(endRow - startRow) == Math.Abs(endColumn - startColumn);
        }

        // A word not yet found whose letters the swipe spells, either way, is found.
        private void CheckSwipe(WordGame board)
        {
            if (!IsStraight())
                return;
            // Math.Sign gives -1, 0 or 1, so all eight directions work. The length is the larger
            // offset plus one: (2,5) to (2,1) gives columnStep -1 and 5 letters.
            int rowStep = Math.Sign(endRow - startRow), columnStep = Math.Sign(endColumn - startColumn);
            int length = Math.Max(Math.Abs(endRow - startRow), Math.Abs(endColumn - startColumn)) + 1;
            char[] letters = new char[length];
            for (int i = 0; i < length; i++)
                letters[i] = board.Letters[startRow + i * rowStep, startColumn + i * columnStep];
            string forwards = new string(letters);
            Array.Reverse(letters);
            string backwards = new string(letters);

            foreach (WordObject wo in board.WordObjects)
            {
                string word = wo.Word.ToUpper();
                // Words are checked in list order, and the loop stops at the first match, so one
                // swipe finds at most one word.
                if (!wo.Found && (word == forwards || word == backwards))
                {
                    wo.Found = true;
                    // The endpoints are kept as swiped, which may be the reverse of how the word
                    // was placed; this makes no difference to the drawn line.
                    foundLines.Add(new int[] { startRow, startColumn, endRow, endColumn });
                    OnWordFound?.Invoke(this, new WordObjectEventArgs { WO = wo });
                    return;
                }
            }
        }

        /// <summary>
        /// Marks the next unmarked letter of the first word still to find; false when none is left.
        /// </summary>
        public bool ShowHint()
        {
            WordGame board = GlobalItems.Board;
            foreach (WordObject wo in board.WordObjects)
            {
                if (wo.Found)
                    continue;
                for (int i = 0; i < wo.Word.Length; i++)
                {
                    // For Row 2, Column 3, steps (1,1) and i = 2 on 10 columns, this gives 4 * 10
                    // + 5 = 45.
                    int cell = (wo.Row + i * wo.RowStep) * board.Columns + wo.Column + i * wo.ColumnStep;
                    // Letters that are already hinted are skipped, so repeated calls reveal a word
                    // one letter at a time before moving on to the next unfound word.
                    if (!hints.Contains(cell))
                    {
                        hints.Add(cell);
                        Invalidate();
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
