/*
 * Extension methods that search WPF trees below a parent, which itself is never returned.
 * FindLogicalChildren gathers every logical descendant of type T into a list at once.
 * FindVisualChildren yields visual descendants lazily as the result is enumerated. FindChild
 * returns the first visual descendant of type T with a given name. All three search depth first,
 * each node before its children, and treat a null parent as having none.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Linq;

namespace DyUi.Interfaces
{
     public static class UiHelper
     {
        public static IEnumerable<T> FindLogicalChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
          List<T> list = new List<T>();

          // Declared null first so the lambda can call itself.
          Action<DependencyObject> getChildren = null;

          // OfType drops logical children that are no DependencyObject, such as plain string
          // content, so those are neither returned nor searched.
          getChildren = parentInternal => LogicalTreeHelper.GetChildren(parentInternal).OfType<DependencyObject>().ToList().ForEach(a =>
          {
              if (a is T) 
                  list.Add(a as T);

              getChildren(a);
          });

          if (parent != null)
          {
              getChildren(parent);
          }

          return list;
        }

        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
          if (parent != null)
          {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
              DependencyObject child = VisualTreeHelper.GetChild(parent, i);
              if ((child != null) && (child is T))
              {
                yield return (T)child;
              }

              // Matches are descended into too, so a T nested inside another T is yielded as well.
              foreach (T childOfChild in FindVisualChildren<T>(child))
              {
                yield return childOfChild;
              }
            }
          }
        }

        public static T FindChild<T>(this DependencyObject parent, string childName)
          where T : DependencyObject
        {
          if (parent == null) return null;

          T foundChild = null;

          int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
          for (int i = 0; i < childrenCount; i++)
          {
            var child = VisualTreeHelper.GetChild(parent, i);
            var childType = child as T;
            // Children are descended into when they are no T or a T with another name.
            if (childType == null)
            {
              foundChild = FindChild<T>(child, childName);

              if (foundChild != null) break;
            }
            else if (!string.IsNullOrEmpty(childName)) 
            {
              var frameworkElement = child as FrameworkElement;

              // The name check is an ordinal, case-sensitive comparison, and a T that is no
              // FrameworkElement never matches by name.
              if (frameworkElement != null && frameworkElement.Name == childName)
              {
                foundChild = childType;
                break;
              }

              foundChild = FindChild<T>(child, childName);

              if (foundChild != null) break;
            }
            else
            {
              // With no name given, the first T found is returned.
              foundChild = childType;
              break;
            }
          }

          return foundChild;
        }

     }
}
