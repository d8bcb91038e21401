/*
 * Prints the current board as a one-page PDF through Android's print framework. OnLayout builds a
 * PrintedPdfDocument from the new attributes and reports a single page. OnWrite then draws that
 * page, writes the document to the destination descriptor and closes it, so each OnWrite needs an
 * OnLayout before it to set pdfDocument. A successful write also raises the PDF counter in the
 * saved settings.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Pdf;
using Android.OS;
using Android.Print;
using Android.Print.Pdf;
using Android.Runtime;

namespace WordSearch.Classes
{
    /// <summary>
    /// Prints the puzzle as one page: the letter grid and, under it, the words to find.
    /// </summary>
    public class WSPrintDocAdapter : PrintDocumentAdapter
    {
        // Half an inch, in points.
        const float Margin = 36;

        Context context;
        WordGame board;
        PrintedPdfDocument pdfDocument;

        public WSPrintDocAdapter(Context context, WordGame board)
        {
            this.context = context;
            this.board = board;
        }

        public override void OnLayout(PrintAttributes oldAttributes, PrintAttributes newAttributes, CancellationSignal cancellationSignal, LayoutResultCallback callback, Bundle extras)
        {
            // A cancelled layout reports only the cancellation and creates no document.
            if (cancellationSignal.IsCanceled)
            {
                callback.OnLayoutCancelled();
                return;
            }
            pdfDocument = new PrintedPdfDocument(context, newAttributes);
            PrintDocumentInfo info = new PrintDocumentInfo.Builder("wordsearch.pdf")
                                         .SetContentType(PrintContentType.Document)
                                         .SetPageCount(1)
                                         .Build();
            // The true flag tells the framework the layout changed, so it asks for the pages to be
            // written again.
            callback.OnLayoutFinished(info, true);
        }

        public override void OnWrite(PageRange[] pages, ParcelFileDescriptor destination, CancellationSignal cancellationSignal, WriteResultCallback callback)
        {
            // Page 0 is always drawn; the requested ranges are not read, because the document has
            // only one page.
            PdfDocument.Page page = pdfDocument.StartPage(0);
            DrawPage(page.Canvas);
            pdfDocument.FinishPage(page);
            try
            {
                using (OutputStreamInvoker output = new OutputStreamInvoker(new Java.IO.FileOutputStream(destination.FileDescriptor)))
                    pdfDocument.WriteTo(output);
                // The counter is raised and saved only after WriteTo has succeeded.
                GlobalItems.S.PDFCounter++;
                GlobalItems.S.Save();
                callback.OnWriteFinished(new PageRange[] { PageRange.AllPages });
            }
            catch (Exception e)
            {
                callback.OnWriteFailed(e.Message);
            }
            finally
            {
                // The document is closed and dropped whether writing worked or not, so a later
                // OnWrite needs a new OnLayout first.
                pdfDocument.Close();
                pdfDocument = null;
            }
        }

        private void DrawPage(Canvas canvas)
        {
            float width = pdfDocument.PageWidth - 2 * Margin;
            float top = Margin + 48;
            // The cell fits both the printable width and 60% of the page height. For example, a
            // 612 by 792 point page gives a width of 540; with a 10 by 10 grid that is min(54,
            // 47.52), so each cell is 47.52 points.
            float cell = Math.Min(width / board.Columns, pdfDocument.PageHeight * 0.6f / board.Rows);
            Paint paint = new Paint();
            paint.Color = Color.Black;
            paint.TextAlign = Paint.Align.Center;

            paint.TextSize = 24;
            canvas.DrawText("Word Search", pdfDocument.PageWidth / 2f, Margin + 24, paint);

            paint.TextSize = cell * 0.6f;
            for (int r = 0; r < board.Rows; r++)
                for (int c = 0; c < board.Columns; c++)
                    canvas.DrawText(board.Letters[r, c].ToString(), Margin + (c + 0.5f) * cell, top + (r + 0.72f) * cell, paint);

            // The words to find, three to a line
            paint.TextSize = 16;
            paint.TextAlign = Paint.Align.Left;
            float wordsTop = top + board.Rows * cell + 40;
            for (int i = 0; i < board.WordObjects.Count; i++)
                canvas.DrawText(board.WordObjects[i].Word.ToUpper(), Margin + (i % 3) * width / 3, wordsTop + (i / 3) * 24, paint);
        }
    }
}
