/*
 * Finds the object of a requested type under the mouse pointer within an element. It hit-tests at
 * the pointer position relative to that element, then walks up the visual tree from the hit. It
 * returns the first ancestor of that type, or the Content of the first ContentPresenter whose
 * content has that type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BradaTo.Controls
{
   public static class HitTestHelper
   {
       public static TYPE HitTest<TYPE>(FrameworkElement reference, MouseEventArgs mouseArg)
           where TYPE : class
       {
           Point relativePosition = mouseArg.GetPosition(reference);
           // The loop needs a hit; if nothing is under the pointer, HitTest returns null and null
           // is returned.
           HitTestResult hitTestResult = VisualTreeHelper.HitTest(reference, relativePosition);
           if (hitTestResult == null)
           {
               return null;
           }
           // The walk stops at reference or at the tree root, and reference itself is never
           // returned. A ContentPresenter whose content doesn't match is passed over without
           // testing its own type.
           for (DependencyObject d = hitTestResult.VisualHit; d != null && d != reference; d = VisualTreeHelper.GetParent(d))
           {
               if (d is ContentPresenter)
               {
                   object content = ((ContentPresenter)d).Content;
                   if (content is TYPE)
                   {
                       return (TYPE)content;
                   }
               }
               else if (d is TYPE)
               {
                   return d as TYPE;
               }
           }

           return null;
       }
   }
}
