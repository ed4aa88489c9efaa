/*
 * Shows navigated content in the window, and reports failed navigations, requested actions and
 * command parameters in the StatusText line. A successful NavigationResponse replaces PageContent
 * and the window title. Any other status only changes StatusText, so the current page stays in
 * place. The constructor builds one StatusCommand and attaches it to CommandBox, StatusText and
 * the window, so all three write to the same status line.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using nRoute.Actions;
using nRoute.Behaviours.Commands.Defination;
using nRoute.Components;
using nRoute.Navigation;

namespace nRoute.Example
{
    /// <summary>
    /// Shows the content that navigation hands it, and reports not-found URLs, actions and commands
    /// in its status line.
    /// </summary>
    public partial class ShellWindow : Window, INavigationHandler, IActionHandler
    {
        public ShellWindow()
        {
            InitializeComponent();
            StatusCommand command = new StatusCommand(this);
            nRoute.Behaviours.Commands.LostFocus.SetCommand(CommandBox, command);
            nRoute.Behaviours.Commands.MouseDown.SetCommand(StatusText, command);
            new FrameworkElementLoadedCommandBehaviour(this) { Command = command, CommandParameter = "Window loaded" };
        }

        public void ProcessResponse(NavigationResponse response)
        {
            if (response.Status == ResponseStatus.Success)
            {
                PageContent.Content = response.Content;
                Title = response.Title;
            }
            else
            {
                StatusText.Text = response.Status + ": " + response.Request.Url;
            }
        }

        public void ProcessAction(string actionUrl, ParametersDictionary parameters)
        {
            // Each parameter is written as key=value, joined in the dictionary's enumeration
            // order; for example, action "Orders/" with id=5 and tab=2 shows "Action Orders/ id=5,
            // tab=2".
            StatusText.Text = "Action " + actionUrl + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>
        /// Writes its parameter into the window's status line.
        /// </summary>
        private class StatusCommand : ICommand
        {
            private readonly ShellWindow _window;

            public StatusCommand(ShellWindow window)
            {
                _window = window;
            }

            /// <summary>
            /// CanExecute never changes, so there is nothing to raise and subscribers are simply
            /// dropped.
            /// </summary>
            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                // A parameter that is not a string sets the text to null.
                _window.StatusText.Text = parameter as string;
            }
        }
    }
}
