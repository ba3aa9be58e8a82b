/*
 * Recursive WPF visual-tree searches through VisualTreeHelper. Searches downward return the first
 * descendant, or all descendants, of a type, optionally matched by Name. The upward search returns
 * the nearest ancestor of a type, optionally matched by name and bounded by a root element.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace de.syriria.VB
{
    public static class VisualUtility
    {
        /// <summary>
        /// Depth-first: each child is tested before its own subtree, so the first match in tree
        /// order wins. obj itself is never tested.
        /// </summary>
        public static TChild FindVisualChild<TChild>(DependencyObject obj) where TChild : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is TChild)
                    return (TChild)child;

                var childOfChild = FindVisualChild<TChild>(child);
                if (childOfChild != null)
                    return childOfChild;
            }

            return null;
        }

        /// <summary>
        /// A matching child's subtree is not searched, so matches nested inside a match are left
        /// out. Returns an empty list when nothing matches.
        /// </summary>
        public static IEnumerable<TChild> FindVisualChilds<TChild>(DependencyObject obj) where TChild : DependencyObject
        {
            var childs = new List<TChild>();

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is TChild)
                    childs.Add((TChild)child);
                else
                {
                    var childOfChild = FindVisualChilds<TChild>(child);
                    if (childOfChild != null)
                        childs.AddRange(childOfChild);
                }
            }

            return childs;
        }

        /// <summary>
        /// The null check also ends recursion for children that are not FrameworkElements, because
        /// the as-cast yields null for them. Their subtrees are skipped. Name matching is
        /// case-sensitive and ordinal.
        /// </summary>
        public static TChild FindVisualChild<TChild>(DependencyObject obj, string childName) where TChild : FrameworkElement
        {

            if (obj == null) return null;

            // An empty or null name throws ArgumentNullException, but only after a non-null obj.
            if (string.IsNullOrEmpty(childName)) throw new ArgumentNullException(nameof(childName));

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i) as FrameworkElement;

                if (child != null && child is TChild && string.Equals(child.Name, childName))
                    return (TChild)child;

                TChild childOfChild = FindVisualChild<TChild>(child, childName);
                if (childOfChild != null)
                    return childOfChild;
            }

            return null;
        }

        /// <summary>
        /// Searches upward with no root bound, up to the top of the visual tree.
        /// </summary>
        public static TParent FindVisualParent<TParent>(DependencyObject obj, string elementName) where TParent : FrameworkElement
        {
            return FindVisualParent<TParent>(obj, null, elementName);
        }

        /// <summary>
        /// A null elementName matches any name. The rootElement itself can still be returned when
        /// it matches, because the stop check runs one level later. The search ends with null once
        /// GetParent returns null at the top of the tree.
        /// </summary>
        public static TParent FindVisualParent<TParent>(DependencyObject obj, DependencyObject rootElement = null,
            string elementName = null) where TParent : FrameworkElement
        {
            if (obj == null || obj == rootElement) return null;

            DependencyObject parent = VisualTreeHelper.GetParent(obj);
            if (parent is TParent)
            {
                TParent parentWithName = (TParent)parent;
                if (elementName == null || string.Equals(parentWithName.Name, elementName))
                    return parentWithName;
            }

            var parentOfParent = FindVisualParent<TParent>(parent, rootElement, elementName);
            return parentOfParent ?? null;
        }
    }
}
