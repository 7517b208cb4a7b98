// Stand-in for Microsoft Word and its interop assembly (Microsoft.Office.Interop.Word), which
// can't be had here. It holds only the types and members BelveVik's ReportClass calls. It opens
// the template file and fails as Word does when the file is missing, knows the bookmarks the
// template holds (its {\*\bkmkstart Name} groups) and Word's built-in "\endofdoc", refuses any
// other bookmark, keeps what is written, and prints each filled bookmark, added paragraph and
// inserted picture on standard output. It displays nothing.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// What to do with changed documents on Close.
    /// </summary>
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    /// <summary>
    /// A Word instance.
    /// </summary>
    public interface _Application
    {
        bool Visible { get; set; }

        Documents Documents { get; }

        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    /// <summary>
    /// Starts a Word instance. The stand-in shows no window, whatever Visible says.
    /// </summary>
    public class Application : _Application
    {
        private Documents documents = new Documents();

        public bool Visible { get; set; }

        public Documents Documents
        {
            get { return this.documents; }
        }

        /// <summary>
        /// Ends the Word instance; the stand-in has no process to end and only says so.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Console.WriteLine("Word: quit");
        }
    }

    /// <summary>
    /// The open documents of one Word instance.
    /// </summary>
    public class Documents
    {
        /// <summary>
        /// Stand-in only: every document Add made in this process, kept after Close so that its
        /// content can be read (Word has no such list).
        /// </summary>
        public static readonly List<Document> AllAdded = new List<Document>();

        private List<Document> open = new List<Document>();

        /// <summary>
        /// Makes a new document from the template file named by Template. A missing file fails
        /// with a COMException, as Word does. The other arguments are not used.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            string fileName = (string)Template;
            if (!File.Exists(fileName))
            {
                throw new COMException("This file could not be found. (" + fileName + ")");
            }
            Document document = new Document(File.ReadAllText(fileName));
            this.open.Add(document);
            AllAdded.Add(document);
            Console.WriteLine("Word: new document from " + fileName + " (" + document.Bookmarks.Count + " bookmarks)");
            return document;
        }

        /// <summary>
        /// Closes every open document; the stand-in saves nothing whatever SaveChanges says.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            this.open.Clear();
            Console.WriteLine("Word: documents closed");
        }
    }

    /// <summary>
    /// A document.
    /// </summary>
    public interface _Document
    {
        Bookmarks Bookmarks { get; }

        Paragraphs Paragraphs { get; }

        InlineShapes InlineShapes { get; }

        void Activate();
    }

    /// <summary>
    /// A document made from a template: its bookmarks are those of the template plus "\endofdoc".
    /// Added paragraphs and pictures are kept in the order they were added.
    /// </summary>
    public class Document : _Document
    {
        private Bookmarks bookmarks;
        private Paragraphs paragraphs = new Paragraphs();
        private InlineShapes inlineShapes = new InlineShapes();

        internal Document(string rtf)
        {
            this.bookmarks = new Bookmarks(this);
            foreach (Match match in Regex.Matches(rtf, @"\{\\\*\\bkmkstart ([^}]+)\}"))
            {
                this.bookmarks.Add(match.Groups[1].Value.Trim());
            }
            this.bookmarks.Add("\\endofdoc");
        }

        public Bookmarks Bookmarks
        {
            get { return this.bookmarks; }
        }

        public Paragraphs Paragraphs
        {
            get { return this.paragraphs; }
        }

        public InlineShapes InlineShapes
        {
            get { return this.inlineShapes; }
        }

        public void Activate()
        {
        }
    }

    /// <summary>
    /// The bookmarks of a document, found by name.
    /// </summary>
    public class Bookmarks
    {
        private Document document;
        private Dictionary<string, Bookmark> items = new Dictionary<string, Bookmark>();

        internal Bookmarks(Document document)
        {
            this.document = document;
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        internal void Add(string name)
        {
            this.items[name] = new Bookmark(this.document, name);
        }

        /// <summary>
        /// The bookmark named by Index; a name the document doesn't hold fails with a
        /// COMException, as Word does.
        /// </summary>
        public Bookmark get_Item(ref object Index)
        {
            Bookmark bookmark;
            if (!this.items.TryGetValue((string)Index, out bookmark))
            {
                throw new COMException("The requested member of the collection does not exist. (" + Index + ")");
            }
            return bookmark;
        }
    }

    /// <summary>
    /// A named place in a document.
    /// </summary>
    public class Bookmark
    {
        private Range range;

        internal Bookmark(Document document, string name)
        {
            this.range = new Range(document, name, "bookmark " + name);
        }

        public Range Range
        {
            get { return this.range; }
        }
    }

    /// <summary>
    /// A place in a document and the text written there. Setting Text prints the place and the
    /// text.
    /// </summary>
    public class Range
    {
        private string text = "";
        private string description;

        /// <summary>The document the range is in.</summary>
        internal readonly Document Document;

        /// <summary>The bookmark the range lies at.</summary>
        internal readonly string BookmarkName;

        internal Range(Document document, string bookmarkName, string description)
        {
            this.Document = document;
            this.BookmarkName = bookmarkName;
            this.description = description;
        }

        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value;
                Console.WriteLine("Word: " + this.description + " = " + value);
            }
        }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(this); }
        }

        /// <summary>
        /// Ends the range's text with a paragraph mark.
        /// </summary>
        public void InsertParagraphAfter()
        {
            this.text = this.text + "\r";
        }
    }

    /// <summary>
    /// The paragraphs added to a document.
    /// </summary>
    public class Paragraphs
    {
        private List<Paragraph> items = new List<Paragraph>();

        /// <summary>
        /// Adds a new, empty paragraph before the Range given (a Range).
        /// </summary>
        public Paragraph Add(ref object Range)
        {
            Range before = (Range)Range;
            Paragraph paragraph = new Paragraph(before);
            this.items.Add(paragraph);
            return paragraph;
        }
    }

    /// <summary>
    /// A paragraph.
    /// </summary>
    public class Paragraph
    {
        private Range range;

        internal Paragraph(Range before)
        {
            this.range = new Range(before.Document, before.BookmarkName, "paragraph at " + before.BookmarkName);
        }

        public Range Range
        {
            get { return this.range; }
        }
    }

    /// <summary>
    /// The pictures of a document, or of a range: a picture added at a range is kept in its
    /// document's collection.
    /// </summary>
    public class InlineShapes
    {
        private Range range;
        private List<InlineShape> items = new List<InlineShape>();

        internal InlineShapes()
        {
        }

        internal InlineShapes(Range range)
        {
            this.range = range;
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        /// <summary>
        /// The picture at a one-based index.
        /// </summary>
        public InlineShape this[int index]
        {
            get { return this.items[index - 1]; }
        }

        /// <summary>
        /// Reads the picture file at once and inserts it at the range, so the file may change
        /// afterwards. A missing file fails as File.ReadAllBytes does. The other arguments are
        /// not used.
        /// </summary>
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            InlineShape shape = new InlineShape(FileName, File.ReadAllBytes(FileName));
            this.range.Document.InlineShapes.items.Add(shape);
            Console.WriteLine("Word: picture at " + this.range.BookmarkName + " = " + FileName + " (" + shape.Width + " x " + shape.Height + ")");
            return shape;
        }
    }

    /// <summary>
    /// A picture in a document's text; the stand-in keeps the file's bytes and its size in pixels.
    /// </summary>
    public class InlineShape
    {
        internal InlineShape(string fileName, byte[] data)
        {
            this.FileName = fileName;
            this.Data = data;
            using (Image image = Image.FromStream(new MemoryStream(data)))
            {
                this.Width = image.Width;
                this.Height = image.Height;
            }
        }

        /// <summary>Stand-in only: the file the picture was read from.</summary>
        public string FileName { get; private set; }

        /// <summary>Stand-in only: the picture file's bytes.</summary>
        public byte[] Data { get; private set; }

        public float Width { get; private set; }

        public float Height { get; private set; }
    }
}
