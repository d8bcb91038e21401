// Stand-in for Mono.Android's drawing, PDF and printing types that the app calls, under Xamarin's
// names; drawing and PDF hand on to SkiaSharp, and the print system is run by the device.
using System;
using System.IO;
using AndroidHost;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using SkiaSharp;

namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object { }

    public enum TypefaceStyle { Normal = 0 }

    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color White => new Color(255, 255, 255, 255);
        public static Color Black => new Color(0, 0, 0, 255);
        public static Color Yellow => new Color(255, 255, 0, 255);

        internal SKColor ToSK() => new SKColor(R, G, B, A);
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; } = Color.Black;
        public float TextSize { get; set; } = 12;
        public float StrokeWidth { get; set; }
        public Align TextAlign { get; set; } = Align.Left;
        public Cap StrokeCap { get; set; } = Cap.Butt;

        public sealed class Align
        {
            internal readonly SKTextAlign Value;
            Align(SKTextAlign value) { Value = value; }
            public static readonly Align Left = new Align(SKTextAlign.Left);
            public static readonly Align Center = new Align(SKTextAlign.Center);
        }

        public sealed class Cap
        {
            internal readonly SKStrokeCap Value;
            Cap(SKStrokeCap value) { Value = value; }
            public static readonly Cap Butt = new Cap(SKStrokeCap.Butt);
            public static readonly Cap Round = new Cap(SKStrokeCap.Round);
        }

        internal SKPaint ToSK(SKPaintStyle style) =>
            new SKPaint { Color = Color.ToSK(), StrokeWidth = StrokeWidth, StrokeCap = StrokeCap.Value, Style = style, IsAntialias = true };
    }

    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas canvas;
        internal Canvas(SKCanvas canvas) { this.canvas = canvas; }

        /// <summary>
        /// Clear replaces the pixels, so a translucent colour is not blended over what is there,
        /// unlike Android's drawColor, which draws in source-over mode.
        /// </summary>
        public void DrawColor(Color color) => canvas.Clear(color.ToSK());

        public void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
            using (SKPaint p = paint.ToSK(SKPaintStyle.Fill))
                canvas.DrawRect(SKRect.Create(left, top, right - left, bottom - top), p);
        }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
            using (SKPaint p = paint.ToSK(SKPaintStyle.Stroke))
                canvas.DrawLine(startX, startY, stopX, stopY, p);
        }

        public void DrawText(string text, float x, float y, Paint paint)
        {
            using (SKPaint p = paint.ToSK(SKPaintStyle.Fill))
            using (var font = new SKFont(SKTypeface.Default, paint.TextSize))
                canvas.DrawText(text, x, y, paint.TextAlign.Value, font, p);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable(string name) { Name = name; }
        internal string Name { get; }
    }
}

namespace Android.Graphics.Pdf
{
    public class PdfDocument : Java.Lang.Object
    {
        readonly MemoryStream buffer = new MemoryStream();
        readonly SKDocument document;
        bool closed;

        public PdfDocument() { document = SKDocument.CreatePdf(buffer); }

        internal Page StartPage(float width, float height) => new Page(new Canvas(document.BeginPage(width, height)));

        /// <summary>
        /// The page argument is ignored; Skia ends whichever page is open.
        /// </summary>
        public void FinishPage(Page page) => document.EndPage();

        public void WriteTo(Stream output)
        {
            if (!closed)
                document.Close();
            closed = true;
            buffer.WriteTo(output);
        }

        public void Close() => document.Dispose();

        public class Page : Java.Lang.Object
        {
            internal Page(Canvas canvas) { Canvas = canvas; }
            public Canvas Canvas { get; }
        }
    }
}

namespace Android.Print.Pdf
{
    public class PrintedPdfDocument : Android.Graphics.Pdf.PdfDocument
    {
        public PrintedPdfDocument(Context context, PrintAttributes attributes)
        {
            // Mils are thousandths of an inch; a PDF page is measured in points, 72 to the inch.
            PageWidth = attributes.WidthMils * 72 / 1000;
            PageHeight = attributes.HeightMils * 72 / 1000;
        }

        public int PageWidth { get; }
        public int PageHeight { get; }

        /// <summary>
        /// The page number is not used, where Android records it in the page's info.
        /// </summary>
        public Page StartPage(int pageNumber) => StartPage(PageWidth, PageHeight);
    }
}

namespace Java.IO
{
    public class FileDescriptor : Java.Lang.Object
    {
        internal FileDescriptor(string path) { Path = path; }
        internal string Path { get; }
    }

    public class OutputStream : Java.Lang.Object
    {
        internal string Path { get; set; }
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(FileDescriptor fdObj) { Path = fdObj.Path; }
    }
}

namespace Android.Runtime
{
    /// <summary>A .NET stream over a Java output stream; here it writes the file behind it.</summary>
    public class OutputStreamInvoker : FileStream
    {
        public OutputStreamInvoker(Java.IO.OutputStream stream) : base(stream.Path, FileMode.Create) { }
    }
}

namespace Android.Print
{
    public class PrintAttributes : Java.Lang.Object
    {
        // The stand-in's printer takes ISO A4 paper.
        internal int WidthMils => 8268;
        internal int HeightMils => 11693;
    }

    public enum PrintContentType { Document = 0 }

    public class PrintDocumentInfo : Java.Lang.Object
    {
        internal int PageCount;

        public class Builder : Java.Lang.Object
        {
            readonly PrintDocumentInfo info = new PrintDocumentInfo();
            public Builder(string name) { }
            public Builder SetContentType(PrintContentType type) => this;
            public Builder SetPageCount(int pageCount)
            {
                info.PageCount = pageCount;
                return this;
            }
            public PrintDocumentInfo Build() => info;
        }
    }

    public class PageRange : Java.Lang.Object
    {
        public PageRange(int start, int end) { }
        public static PageRange AllPages { get; } = new PageRange(0, int.MaxValue);
    }

    /// <summary>
    /// Unlike Android's callback classes, whose methods do nothing, this one keeps the layout
    /// result for the print system, and failures and cancels only reach the log.
    /// </summary>
    public class LayoutResultCallback : Java.Lang.Object
    {
        internal PrintDocumentInfo Info;
        internal LayoutResultCallback() { }
        public virtual void OnLayoutFinished(PrintDocumentInfo info, bool changed) => Info = info;
        public virtual void OnLayoutFailed(string error) => Log.Debug("PrintManager", "layout failed: " + error);
        public virtual void OnLayoutCancelled() => Log.Debug("PrintManager", "layout cancelled");
    }

    public class WriteResultCallback : Java.Lang.Object
    {
        internal PageRange[] Pages;
        internal WriteResultCallback() { }
        public virtual void OnWriteFinished(PageRange[] pages) => Pages = pages;
        public virtual void OnWriteFailed(string error) => Log.Debug("PrintManager", "write failed: " + error);
        public virtual void OnWriteCancelled() => Log.Debug("PrintManager", "write cancelled");
    }

    public abstract class PrintDocumentAdapter : Java.Lang.Object
    {
        public virtual void OnStart() { }
        public abstract void OnLayout(PrintAttributes oldAttributes, PrintAttributes newAttributes, CancellationSignal cancellationSignal, LayoutResultCallback callback, Bundle extras);
        public abstract void OnWrite(PageRange[] pages, ParcelFileDescriptor destination, CancellationSignal cancellationSignal, WriteResultCallback callback);
        public virtual void OnFinish() { }
    }

    /// <summary>
    /// The job stays queued until the posted work runs, then is completed if the write callback
    /// reported pages and failed otherwise; it never shows as started, blocked or cancelled.
    /// </summary>
    public class PrintJob : Java.Lang.Object
    {
        internal bool Done, Ok;
        public bool IsBlocked => false;
        public bool IsCancelled => false;
        public bool IsCompleted => Done && Ok;
        public bool IsFailed => Done && !Ok;
        public bool IsQueued => !Done;
        public bool IsStarted => false;
    }

    public class PrintManager : Java.Lang.Object
    {
        readonly Activity activity;
        internal PrintManager(Activity activity) { this.activity = activity; }

        /// <summary>
        /// The print system covers the activity, lays out and writes the document to a PDF in the
        /// data folder, then hands the screen back.
        /// </summary>
        public PrintJob Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
        {
            // No print dialog is shown and no printer is chosen; the work runs at the next Run,
            // the cancellation signal is never raised, and OnWrite is called only if
            // OnLayoutFinished was reported.
            var job = new PrintJob();
            Device.Post(() =>
            {
                activity.Pause();
                var signal = new CancellationSignal();
                var layout = new LayoutResultCallback();
                var write = new WriteResultCallback();
                documentAdapter.OnStart();
                documentAdapter.OnLayout(null, attributes ?? new PrintAttributes(), signal, layout, new Bundle());
                string path = Path.Combine(Device.DataDir, printJobName + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".pdf");
                if (layout.Info != null)
                    documentAdapter.OnWrite(new[] { PageRange.AllPages }, new ParcelFileDescriptor(path), signal, write);
                documentAdapter.OnFinish();
                job.Done = true;
                job.Ok = write.Pages != null;
                Log.Debug("PrintManager", job.Ok ? "printed " + layout.Info.PageCount + " page(s) to " + path : "print job failed");
                if (activity == Device.Top)
                    activity.Resume();
            });
            return job;
        }
    }
}
