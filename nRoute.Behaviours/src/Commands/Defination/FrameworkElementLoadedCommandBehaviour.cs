/*
 * Runs the command held by CommandBehaviourBase each time the wrapped FrameworkElement raises
 * Loaded, subscribing once in the constructor.
 */
using System.Windows;

namespace nRoute.Behaviours.Commands.Defination
{
    public class FrameworkElementLoadedCommandBehaviour : CommandBehaviourBase<FrameworkElement>
    {
        public FrameworkElementLoadedCommandBehaviour(FrameworkElement element)
            : base(element)
        {
            element.Loaded += new RoutedEventHandler(OnLoaded);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            ExecuteCommand();
        }
    }
}
