/*
 * Declares three insert positions relative to a target item, with values 0, 1 and 2.
 */
using System;
using System.Windows;

namespace GongDragDrop
{
    [Flags]
    public enum RelativeInsertPosition
    {
        BeforeTargetItem,
        AfterTargetItem,
        TargetItemCenter
    }
}
