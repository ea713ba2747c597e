/*
 * Replaces the whole application's mouse cursor with an animated wait cursor, loaded once from an
 * application resource, and then restores it. WaitOff clears the override so each element's own
 * cursor shows again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace Renneno.RnB.WpfGui.Main
{
    public static class RnbCursor
    {
        static readonly Cursor waitEuro = new Cursor(System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/Resources/cursor3.ani")).Stream);
        public static void WaitOn(System.Windows.Window win)
        {
            Mouse.OverrideCursor = waitEuro;
        }

        public static void WaitOff(System.Windows.Window win)
        {
            Mouse.OverrideCursor = null;
        }
    }
}
