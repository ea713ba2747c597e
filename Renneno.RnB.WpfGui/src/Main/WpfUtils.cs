/*
 * Static WPF helpers that mostly walk the logical tree to enable, disable and clear the data-entry
 * controls (ICheckedEx, TextBoxEx, RadiobuttonEx) according to checked states, plus lookups in
 * menus and the visual tree, tree-view expansion and copying a packed application resource to
 * disk. The tree walkers recurse through LogicalTreeHelper.GetChildren and act only on element
 * children, so plain content such as strings is skipped. ResetRadioButtonGroep first sets the
 * radio buttons' enabled and checked state and only then derives their text boxes' state from the
 * resulting checked values, so that order matters. FindControlRecursive is the one helper that
 * searches the visual tree instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.OrmRaming.Interfaces;

namespace Renneno.RnB.WpfGui.Main
{
	public class WpfUtils
	{
		public static bool EmitResourceToFile(string resourceName, string fileName, bool allowOverwritePresentFile)
		{
            bool retVal = false;
            try
            {
                // When overwriting is not allowed, an existing file counts as success and is left
                // untouched.
                if (!allowOverwritePresentFile && File.Exists(fileName))
                {
                    return true;
                }

                // The resource is looked up under the Resources folder of the application pack
                // URI.
                using (Stream strmFile = Application.GetResourceStream(new Uri("pack://application:,,,/Resources/" + resourceName)).Stream)
                {
                    // FileMode.Create truncates an existing file, so an allowed overwrite replaces
                    // its whole content.
                    using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        int intBytesRead = 0;
                        const int size = 256;
                        byte[] buffer = new byte[size];
                        // Copies in 256-byte chunks; the final Read returns 0, writes nothing and
                        // ends the loop.
                        do
                        {
                            intBytesRead = strmFile.Read(buffer, 0, size);
                            fileStream.Write(buffer, 0, intBytesRead);
                        }
                        while (intBytesRead != 0);
                        fileStream.Close();
                    }
                    strmFile.Close();
                }
                // True is returned only after a full copy; any exception reaches the caller
                // unchanged.
                retVal = true;
            }
            catch
            {
                throw;
            }
            return retVal;
		}

        /// <summary>
        /// Checks only the menu's direct items by Name, not submenus, and returns the first match
        /// or null.
        /// </summary>
        public static MenuItem GetMenuItem(ContextMenu menu, string itemName)
        {
            foreach (var item in menu.Items)
            {
                if (item is MenuItem && ((MenuItem)item).Name == itemName)
                {
                    // return gevonden item
                    return (MenuItem)item;
                }
            }
            // return niks, want niet gevonden
            return null;
        }

		/// <summary>
		/// The isDescendantICheckedEx flag is false until the walk has passed an ICheckedEx; above
		/// that point nothing is changed and the walk just descends. The first ICheckedEx met is
		/// not changed itself; its own IsCheckedEx replaces doActivate for everything under it.
		/// Deeper ICheckedEx controls are enabled or cleared like text boxes, and their children
		/// get that same doActivate whatever their own check state. Example: outer box unchecked,
		/// both flags true, so an inner TextBoxEx is disabled and emptied.
		/// </summary>
		public static void UpdateDescendants(FrameworkElement parentItem, bool doActivate, bool isDescendantICheckedEx, bool manipulateControlValue, bool manipulateControlEnabledState)
		{
			foreach (object child in LogicalTreeHelper.GetChildren(parentItem))
			{
				if (child is FrameworkElement)
				{
					FrameworkElement childFrame = (FrameworkElement)child;

                    // do else for all kind of if checks so that all descendants will be updated using specifed doActivate state

                    if (child is ICheckedEx)
                    {
                        if (!isDescendantICheckedEx)
                        {
                            // if this ICheckedEx is checked, then all descendants must value specified doActivate state, otherwise all descendants must value false
                            if (((ICheckedEx)child).IsCheckedEx.Value)
                            {
                                UpdateDescendants(childFrame, true, true, manipulateControlValue, manipulateControlEnabledState);
                            }
                            else
                            {
                                UpdateDescendants(childFrame, false, true, manipulateControlValue, manipulateControlEnabledState);
                            }
                        }
                        else
                        {
                            if (manipulateControlEnabledState)
                            {
                                childFrame.IsEnabled = doActivate;
                            }

                            // Values are only cleared when deactivating; activating leaves
                            // existing values as they are.
                            if (manipulateControlValue && !doActivate)
                            {
                                ((ICheckedEx)child).IsCheckedEx = false;
                            }
                                
                            // Below a nested ICheckedEx, descendants are passed the same
                            // doActivate.
                            UpdateDescendants(childFrame, doActivate, true, manipulateControlValue, manipulateControlEnabledState);
                        }
                    }
                    else if (child is TextBoxEx)
                    {
						// The walk does not descend into a TextBoxEx.
						TextBoxEx child2 = (TextBoxEx)child;
                        if (manipulateControlEnabledState)
                        {
						    child2.IsEnabled = doActivate;
                        }

                        if (manipulateControlValue && !doActivate)
                        {
                            child2.Text = String.Empty;
                        }
                    }
                    else
                    {
                        // Other elements pass the current state on unchanged.
                        UpdateDescendants(childFrame, doActivate, isDescendantICheckedEx, manipulateControlValue, manipulateControlEnabledState);
                    }	
				}
			}
		}

		public static void ResetRadioButtonGroep(GroupBox grp, bool turnOn)
		{
            // Must run before the text step, which reads the check states this call may have just
            // cleared.
            DisableAndUncheckRadioButtonGroep(grp, turnOn);
            SetRadioButtonTextChildren(grp);
		}

        private static void DisableAndUncheckRadioButtonGroep(GroupBox grp, bool turnOn)
        {
            List<RadiobuttonEx> radioList = GetAllRadiobuttons(grp);
            foreach (RadiobuttonEx rad in radioList)
            {
                // Turning on only enables and keeps each radio's checked state; turning off also
                // unchecks every radio.
                if (!turnOn)
                {
                    rad.IsCheckedEx = false;
                }
                rad.IsEnabled = turnOn;
            }
        }

        /// <summary>
        /// Depth-first in logical order; the content of a found RadiobuttonEx is not searched, so
        /// radios nested inside a radio are not collected.
        /// </summary>
        public static List<RadiobuttonEx> GetAllRadiobuttons(FrameworkElement grp)
        {
            List<RadiobuttonEx> radioList = new List<RadiobuttonEx>();
            foreach (object child in LogicalTreeHelper.GetChildren(grp))
            {
                if (child is RadiobuttonEx)
                {
                    radioList.Add((RadiobuttonEx)child);
                }
                else if (child is FrameworkElement)
                {
                    radioList.AddRange(GetAllRadiobuttons((FrameworkElement)child));
                }
            }
            return radioList;
        }

        public static void SetRadioButtonTextChildren(GroupBox grp)
        {
            List<RadiobuttonEx> radioList = GetAllRadiobuttons(grp);
            foreach (RadiobuttonEx rad in radioList)
            {
                SetRadioButtonTextChildren(rad);
            }
        }

        public static void SetRadioButtonTextChildren(RadiobuttonEx rad)
        {
            // Requires IsCheckedEx to have a value.
            SetRadioButtonTextChildren2(rad.IsCheckedEx.Value, rad);
        }

        /// <summary>
        /// Every TextBoxEx anywhere under the radio's content follows the radio: enabled when
        /// checked, otherwise disabled and emptied. The walk does not go into a TextBoxEx.
        /// </summary>
        private static void SetRadioButtonTextChildren2(bool isChecked, FrameworkElement radiobuttonDescendant)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(radiobuttonDescendant))
            {
                if (child is UIElement)
                {
                    if (child is TextBoxEx)
                    {
                        TextBoxEx txtbx = (TextBoxEx)child;
                        if (isChecked)
                        {
                            txtbx.IsEnabled = true;
                        }
                        else
                        {
                            txtbx.IsEnabled = false;
                            txtbx.Text = String.Empty;
                        }
                    }
                    else
                    {
                        SetRadioButtonTextChildren2(isChecked, (FrameworkElement)child);
                    }
                }
            }
        }

        /// <summary>
        /// Like GetAllRadiobuttons but generic: elements of type T are collected and not searched
        /// further inside.
        /// </summary>
        public static List<T> GetAllControlsOfType<T>(FrameworkElement parentElem)
        {
            List<T> retList = new List<T>();
            foreach (object child in LogicalTreeHelper.GetChildren(parentElem))
            {
                if (child is T)
                {
                    retList.Add((T)child);
                }
                else if (child is FrameworkElement)
                {
                    retList.AddRange(GetAllControlsOfType<T>((FrameworkElement)child));
                }
            }
            return retList;
        }

        /// <summary>
        /// With manipulateControlEnabledState, each RadiobuttonEx is enabled and its own subtree is
        /// cascaded with reset set to the opposite of its checked state, so an unchecked radio's
        /// text boxes are disabled, and also emptied if manipulateControlValue. TextBoxEx enabled
        /// state follows !reset.
        /// </summary>
        public static void CascadeResetControlStates(FrameworkElement parentItem, bool reset, bool manipulateControlValue, bool manipulateControlEnabledState)
        {
			foreach (object child in LogicalTreeHelper.GetChildren(parentItem))
			{
				if (child is UIElement)
				{
                    if (manipulateControlEnabledState)
                    {
                        if (child is RadiobuttonEx)
                        {
                            // Read before the reset step below may uncheck the radio, so this pass
                            // uses the old checked state.
                            bool doTurnOn = ((RadiobuttonEx)child).IsCheckedEx.Value;
                            ((RadiobuttonEx)child).IsEnabled = true;
                            CascadeResetControlStates((RadiobuttonEx)child, !doTurnOn, manipulateControlValue, manipulateControlEnabledState);
                        }
                        else if (child is TextBoxEx)
                        {
                            ((TextBoxEx)child).IsEnabled = !reset;
                        }
                    }

                    if (reset)
                    {
                        if (manipulateControlValue)
                        {
                            if (child is RadiobuttonEx)
                            {
                                ((ICheckedEx)child).IsCheckedEx = false;
                            }
                            else if (child is TextBoxEx)
                            {
                                ((TextBoxEx)child).Text = String.Empty;
                            }
                        }
                    }

                    // A radio's subtree was already handled above when enabled state is managed
                    // and reset is false. Otherwise it is walked here too. Example: reset true on
                    // a checked radio: the first pass enables its text boxes, this second pass
                    // disables and clears them, and the radio ends enabled and unchecked.
                    if (!(child is RadiobuttonEx) || reset || !manipulateControlEnabledState)
                    {
                        CascadeResetControlStates((FrameworkElement)child, reset, manipulateControlValue, manipulateControlEnabledState);
                    }
                }
            }
        }

        /// <summary>
        /// Counts every logical child of the parent, elements or not, and returns the zero-based
        /// position, or -1 if the element is not found among them.
        /// </summary>
        public static int GetChildIndex(FrameworkElement childElem)
        {
            DependencyObject parentObj = LogicalTreeHelper.GetParent(childElem);
            int retVal = 0;

            foreach (object child in LogicalTreeHelper.GetChildren(parentObj))
            {
                if (child == childElem)
                {
                    return retVal;
                }
                retVal++;
            }
            // dit kan niet! ooit in foreach event te vinden
            return -1;
        }

        /// <summary>
        /// Depth-first over the visual tree; returns the first descendant matching both type and
        /// Name, else null.
        /// </summary>
        public static TChildItem FindControlRecursive<TChildItem>(DependencyObject parentObject, string childName)
            where TChildItem : DependencyObject
        {
            // iterate true all children, using a for loop, not a foreach
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parentObject); i++)
            {
                // get the child
                DependencyObject child = VisualTreeHelper.GetChild(parentObject, i);

                // confirm the child is not null, is the corret type, and has the name we are looking for
                // by casting to T and then checking the name.  If any part of the if statement fails, it moves on.
                if (child != null && child is TChildItem && ((TChildItem)child as FrameworkElement).Name == childName)
                {
                    // return found child
                    return (TChildItem)child;
                }
                else
                {
                    // if the child wasn't found on this level of the visual tree, call again to dig deeper
                    TChildItem childItem = FindControlRecursive<TChildItem>(child, childName);
                    if (childItem != null)
                    {
                        // found in deeper level of the visual tree
                        return childItem;
                    }
                }
            }
            // return value if not found
            return null;
        }

        /// <summary>
        /// Visible only when the project's KostenGroepType equals 3, otherwise Collapsed.
        /// </summary>
        public static Visibility GetComplexEenvoudigVisibility(IKostengroepChild ikostengroepChild)
        {
            if (ikostengroepChild.GetProject().KostenGroepType == 3)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// levelsToDigDown 0 touches only this node, 1 also its direct children; a negative value
        /// never reaches 0, so the whole subtree is set. Items must be TreeViewItem objects, as the
        /// foreach casts each one.
        /// </summary>
        public static void ExpandNode(TreeViewItem node, int levelsToDigDown, bool expand)
        {
            node.IsExpanded = expand;
            if (levelsToDigDown != 0)
            {
                foreach (TreeViewItem item in node.Items)
                {
                    ExpandNode(item, levelsToDigDown - 1, expand);
                }
            }
            // Each visited node that is selected is scrolled into view after its expansion state
            // is set.
            if (node.IsSelected)
            {
                node.BringIntoView();
            }
        }
	}
}
