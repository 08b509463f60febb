using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace ZensaLix.CommandPlayer.Theme.Commands
{
    /// <summary>
    /// Command for pinning or unpinning all panes in Telerik's Rad Docking
    /// </summary>
    public class RadDockingPinUnpinAll : ICommand
    {
        /// <summary>
        /// Determines whether this command can execute in its current state.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        /// <returns>true if this command can be executed; otherwise, false.</returns>
        public bool CanExecute(object parameter)
        {
            if (parameter != null)
            {
                // Only a pane group is inspected pane by pane; an auto-hide area is always
                // allowed, whatever its panes say.
                RadPaneGroup paneGroup = null;
                if (parameter is RadPaneGroup)
                {
                    paneGroup = parameter as RadPaneGroup;
                }
                else if (parameter is AutoHideArea)
                {
                    return(true);
                }

                if (paneGroup != null)
                {
                    // A single pane that cannot be pinned disables the whole group. An empty group
                    // passes the loop and returns true.
                    for (int i = 0; i < paneGroup.Items.Count; i++)
                    {
                        RadPane radPane = paneGroup.Items[i] as RadPane;
                        if (radPane.CanUserPin == false)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Occurs when changes occur that affect whether the command should execute.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // The handlers are discarded, so a bound button never re-queries CanExecute unless the
            // input system asks on its own.
            add { }
            remove { }
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public void Execute(object parameter)
        {
            if (parameter != null)
            {
                RadPaneGroup paneGroup = null;
                RadPane paneInGroup = null;

                // Both branches need one pane: its IsPinned state picks the direction, and for an
                // auto-hide area its PaneGroup is the only way to reach the group.
                if (parameter is RadPaneGroup)
                {
                    paneGroup = parameter as RadPaneGroup;

                    // we had to update pinned state of a single pane associated with this pane group, otherwise 
                    // the Pin/Unpin AllPanes in RadPaneGroup won't work due to their internal workings
                    if (paneGroup.HasItems)
                    {
                        paneInGroup = paneGroup.Items[0] as RadPane;
                    }
                }
                else if (parameter is AutoHideArea)
                {
                    AutoHideArea area = parameter as AutoHideArea;

                    if (area.HasItems)
                    {
                        paneInGroup = area.Items[0] as RadPane;
                    }

                    if (paneInGroup != null)
                    {
                        paneGroup = paneInGroup.PaneGroup;
                    }
                }

                // An empty group or area, or a first item that is not a RadPane, makes the command
                // do nothing.
                if (paneGroup != null && paneInGroup != null)
                {
                    foreach (RadButton pinButton in paneGroup.ChildrenOfType<RadButton>())
                    {
                        // forces template to be applied
                        ControlTemplate template = pinButton.Template;
                        pinButton.Template = null;
                        pinButton.Template = template;
                    }

                    RadDocking radDocking = paneGroup.ParentOfType<RadDocking>();
                    if (radDocking != null)
                    {
                        // The first pane stands for the whole group; a group with mixed pinned
                        // states flips to the opposite of that pane.
                        if (paneInGroup.IsPinned)
                        {
                            // Queued on the dispatcher so the change runs after the current input
                            // event and the template reset have been processed.
                            radDocking.Dispatcher.BeginInvoke(
                                (Action)
                                (() =>
                                {
                                    // The selected index is saved before unpinning so it can be
                                    // restored when the group is pinned again.
                                    if (paneGroup is Controls.RadPaneGroupExtended)
                                    {
                                        (paneGroup as Controls.RadPaneGroupExtended).LastSelectedIndex = paneGroup.SelectedIndex;
                                    }
                                    paneGroup.UnpinAllPanes();
                                }));
                        }
                        else
                        {
                            radDocking.Dispatcher.BeginInvoke(
                                (Action)
                                (() =>
                                {
                                    paneGroup.PinAllPanes();
                                    // With one pane the saved index is skipped, since there is no
                                    // other tab to choose between.
                                    if (paneGroup is Controls.RadPaneGroupExtended && paneGroup.Items.Count > 1)
                                    {
                                        paneGroup.SelectedIndex = (paneGroup as Controls.RadPaneGroupExtended).LastSelectedIndex;
                                    }
                                }));
                        }
                    }
                }
            }
        }
    }
}
