using System.Collections.Generic;

namespace BelveVik.Graphics
{
    /// <summary>
    /// Base of the named shape lists. The names are kept in insertion order, so the index of a
    /// name is the index of its item in the derived class's parallel lists.
    /// </summary>
    public abstract class ShapeClass
    {
        protected List<string> names = new List<string>();

        /// <summary>
        /// Finds the index of a named item. A name not found yet is registered at the end, and
        /// index is set to where the derived class adds the new item.
        /// </summary>
        /// <param name="name">The name of the item.</param>
        /// <param name="index">The index of the item.</param>
        /// <returns>True if the name was there already, false if it was added now.</returns>
        protected bool FindItem(string name, ref int index)
        {
            index = names.IndexOf(name);
            if (index >= 0)
            {
                return true;
            }
            names.Add(name);
            index = names.Count - 1;
            return false;
        }

        /// <summary>
        /// Draws the item at index.
        /// </summary>
        /// <param name="g">The graphics to draw on.</param>
        /// <param name="index">The index of the item.</param>
        protected abstract void DrawItem(System.Drawing.Graphics g, int index);

        /// <summary>
        /// Draws every item in insertion order.
        /// </summary>
        /// <param name="g">The graphics to draw on.</param>
        public void Draw(System.Drawing.Graphics g)
        {
            for (int i = 0; i < names.Count; i++)
            {
                DrawItem(g, i);
            }
        }
    }
}
