using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;


namespace DyUi.Interfaces
{
    public static class UiHelper
    {
        public static IEnumerable<T> FindLogicalChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            var list = new List<T>();

            System.Action<DependencyObject> getCildren = null;
            // Logical children can be any object, so this cast throws if one is not a
            // DependencyObject, for example plain text content.
            getCildren = (parentInternal) => LogicalTreeHelper.GetChildren(parentInternal).Cast<DependencyObject>().ToList().ForEach(a =>
            { if (a is T) { list.Add(a as T); } getCildren(a); });

            if (parent != null)
            {
                // Results are collected depth-first, so a parent comes before its descendants; the
                // parent itself is never included.
                getCildren(parent);
            }

            return list;
        }


        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent != null)
            {
                // Lazily evaluated, so the tree is walked only as results are enumerated and
                // reflects its state at that time.
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
                {
                    var child = VisualTreeHelper.GetChild(parent, i);

                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    // Recursion continues below a match, so nested elements of type T are returned
                    // too.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        public static T FindChild<T>(this DependencyObject parent, string childName) where T : DependencyObject
        {
            // Confirm parent is valid.
            if (parent == null) return null;

            T foundChild = null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                T childType = child as T;
                // Elements of the requested type are not searched further, so a named match nested
                // inside a non-matching T is never found.
                if (childType == null)
                {
                    // recursively drill down the tree
                    foundChild = FindChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child. 
                    if (foundChild != null) break;
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    var frameworkElement = child as FrameworkElement;
                    // If the child's name is set for search
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
                        // if the child's name is of the request name
                        foundChild = (T)child;
                        break;
                    }
                }
                else
                {
                    // child element found.
                    foundChild = (T)child;
                    // With an empty or null name, the first T found depth-first is returned.
                    break;
                }
            }

            return foundChild;
        }
    }
}
