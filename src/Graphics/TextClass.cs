/*
 * Keeps labels in parallel lists of strings, positions and brushes. AddText replaces all three
 * values when FindItem finds the name and appends otherwise. DrawItem writes one entry in the
 * single 8 pt Arial font.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BelveVik.Graphics
{
    public class TextClass : ShapeClass
    {
        Brush brush = Brushes.Black;
        List<String> texts;
        List<Point> points;
        List<Brush> brushes;
        Font font;

        public TextClass()
        {
            texts = new List<String>();
            points = new List<Point>();
            // This one font is shared by every text.
            font = new Font("Arial", 8);
            brushes = new List<Brush>();
        }

        public void AddText(string name, string s, Point p, Brush b)
        {
            AddOrUpdate(name, s, p, b);
        }
        private void Add(string s, Point p, Brush b)
        {
            texts.Add(s);
            points.Add(p);
            brushes.Add(b);

        }

        private void Update(int index, string s, Point p, Brush b)
        {
            // Updating replaces the text, the position and the brush at the same index, so the
            // lists stay aligned.
            texts[index] = s;
            points[index] = p;
            brushes[index] = b;
        }

        private void AddOrUpdate(string name, string s, Point p, Brush b)
        {
            int index = -1;
            if (FindItem(name, ref index))
            {
                Update(index, s, p, b);
            }
            else
            {
                Add(s, p, b);
            }
        }

        protected override void DrawItem(System.Drawing.Graphics g, int index)
        {
            g.DrawString(texts[index], font, brushes[index], points[index]);
        }
    }
}
