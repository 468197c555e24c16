using System.Windows.Input;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// A command bound from a screen; the screen asks CanExecute again whenever input changes.
    /// </summary>
    public abstract class UserCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public virtual bool CanExecute(object parameter) => true;

        public abstract void Execute(object parameter);
    }

    /// <summary>
    /// A command running the given action, allowed while the given test holds (always, without one).
    /// </summary>
    public class GenericUserCommand : UserCommand
    {
        private readonly Func<object, bool> can_execute;
        private readonly Action<object> execute;

        public GenericUserCommand(Action action) : this(null, _ => action()) { }

        public GenericUserCommand(Action<object> action) : this(null, action) { }

        public GenericUserCommand(Func<bool> canExecute, Action action) : this(_ => canExecute(), _ => action()) { }

        public GenericUserCommand(Func<object, bool> canExecute, Action<object> action)
        {
            can_execute = canExecute;
            execute = action;
        }

        public override bool CanExecute(object parameter) => can_execute == null || can_execute(parameter);

        public override void Execute(object parameter) => execute(parameter);
    }

    /// <summary>
    /// A command running the given task.
    /// </summary>
    public class GenericAsyncUserCommand : UserCommand
    {
        private readonly Func<Task> execute;

        public GenericAsyncUserCommand(Func<Task> execute)
        {
            this.execute = execute;
        }

        public override async void Execute(object parameter) => await execute();
    }
}
