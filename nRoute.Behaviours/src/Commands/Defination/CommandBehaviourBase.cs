using System.Windows;
using System.Windows.Input;

namespace nRoute.Behaviours.Commands.Defination
{
    /// <summary>
    /// Holds the command and its parameter for a behaviour that runs the command when its element
    /// raises an event; the derived class subscribes to that event.
    /// </summary>
    public abstract class CommandBehaviourBase<T>
        where T : UIElement
    {
        #region Constructors (1)

        /// <summary>
        /// Keeps nothing of the element: the derived class subscribes to its event.
        /// </summary>
        protected CommandBehaviourBase(T element)
        {
        }

        #endregion Constructors

        #region Properties (2)

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        #endregion Properties

        #region Methods (1)

        // Protected Methods (1) 

        /// <summary>
        /// Runs the command with the parameter, when a command is set and it can execute.
        /// </summary>
        protected void ExecuteCommand()
        {
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }

        #endregion Methods
    }
}
