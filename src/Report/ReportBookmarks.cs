using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Office.Interop.Word;
using BelveVik.Properties;

namespace BelveVik.Report
{
    partial class ReportClass
    {
        /// <summary>
        /// Replaces the text of the bookmark's range with the value. The bookmark must be in the
        /// template, or Word refuses it.
        /// </summary>
        private void SetBookmarkValue(string bookmark, string value)
        {
            object bookmarkName = bookmark;
            this.doc.Bookmarks.get_Item(ref bookmarkName).Range.Text = value;
        }

        /// <summary>
        /// The value is written unformatted in the current culture.
        /// </summary>
        private void SetBookmarkValue(string bookmark, double value)
        {
            this.SetBookmarkValue(bookmark, value.ToString());
        }

        private void SetBookmarkValue(string bookmark, int value)
        {
            this.SetBookmarkValue(bookmark, value.ToString());
        }

        /// <summary>
        /// Saves the chart as a bitmap file under the ReportTempPath setting beside the program,
        /// creating the folder when it is missing, and inserts it as an inline picture at the
        /// bookmark. Each picture of the document gets its own file, numbered by the pictures
        /// already in it. The file is written through a stream, which opens the path as the other
        /// file calls do (GDI+ given a file name opens it itself).
        /// </summary>
        private void SetBookmarkValue(string bookmark, Bitmap bitmap)
        {
            string tempPath = System.Windows.Forms.Application.StartupPath + "\\" + Settings.Default.ReportTempPath;
            Directory.CreateDirectory(tempPath);
            string fileName = tempPath + "Chart" + this.doc.InlineShapes.Count + ".bmp";
            using (FileStream stream = File.Create(fileName))
            {
                bitmap.Save(stream, ImageFormat.Bmp);
            }

            object bookmarkName = bookmark;
            Range range = this.doc.Bookmarks.get_Item(ref bookmarkName).Range;
            range.InlineShapes.AddPicture(fileName, ref this.missingValue, ref this.missingValue, ref this.missingValue);
        }

        /// <summary>
        /// Adds a paragraph holding the text at the bookmark, ended by a paragraph mark so that
        /// what follows starts on a new line.
        /// </summary>
        private void SetBookmarkParagraph(string bookmark, string text)
        {
            object bookmarkName = bookmark;
            object range = this.doc.Bookmarks.get_Item(ref bookmarkName).Range;
            Paragraph paragraph = this.doc.Paragraphs.Add(ref range);
            paragraph.Range.Text = text;
            paragraph.Range.InsertParagraphAfter();
        }
    }
}
