/*
 * Searches the visual tree for elements of a given type: upward through parents, downward along
 * first children only, or across a whole subtree.
 */
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
namespace PictureScan.Common
{
    public class UIHelper
    {
        /// <summary>
        /// Tests current itself first, so an element that is already a T is returned as it is; when
        /// no element up to the root matches, the result is null.
        /// </summary>
        public static T FindAnchestor<T>(DependencyObject current)
            where T : DependencyObject
        {
            do
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            while (current != null);
            return null;
        }

        /// <summary>
        /// Follows only the first child at each level, so a match inside a second or later child is
        /// never found; reaching a leaf without a match returns null.
        /// </summary>
        public static T FindChild<T>(DependencyObject current) where T : DependencyObject
        {

            do
            {
                if (current is T)
                {
                    return (T)current;
                }
                int count = VisualTreeHelper.GetChildrenCount(current);
                if (count > 0)
                {
                    current = VisualTreeHelper.GetChild(current, 0);
                }
                else
                    break;
            }
            while (current != null);
            return null;
        }

        /// <summary>
        /// Walks depth-first in child order, testing each child but not current itself, and also
        /// searches below each match, so nested matches are all returned.
        /// </summary>
        public static List<T> FindChildren<T>(DependencyObject  current) where T : DependencyObject
        {
            List<T> items = new List<T>();
            int count = VisualTreeHelper.GetChildrenCount(current);
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(current, i);

                    if (child is T)
                    {
                        items.Add((T)child);
                    }

                    var childs = FindChildren<T>(child);

                    if (childs.Count > 0)
                    {
                        items.AddRange(childs);
                    }

                }

            }
            return items;
        }


    }
}
