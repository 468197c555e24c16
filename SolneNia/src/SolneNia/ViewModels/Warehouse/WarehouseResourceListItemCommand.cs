/*
 * Holds a caption and an ICommand for one action on a resource list item, setting IsChanged and
 * raising PropertyChanged only when a new value differs.
 */
using System;
using System.Windows.Input;

namespace SolneNia.ViewModels.Warehouse;

public class WarehouseResourceListItemCommand : ViewModelBase
{
    /// <summary>
    /// Set once in the constructor and protected, so derived commands can reach their owning
    /// editor.
    /// </summary>
    protected WarehouseResourceListEditorViewModel parent;

    private string commandText;

    private ICommand command;

    public string CommandText
    {
        get { return commandText; }
        set
        {
            WarehouseResourceListItemCommand self = this;
            // Ordinal comparison, so a caption differing only in case counts as a change.
            if (string.Equals(commandText, value, StringComparison.Ordinal))
            {
                return;
            }
            commandText = value;
            self.IsChanged = true;
            OnPropertyChanged("CommandText");
        }
    }

    public ICommand Command
    {
        get { return command; }
        set
        {
            WarehouseResourceListItemCommand self = this;
            // Two nulls compare equal, so clearing an already empty command raises nothing.
            if (object.Equals(command, value))
            {
                return;
            }
            command = value;
            self.IsChanged = true;
            OnPropertyChanged("Command");
        }
    }

    public WarehouseResourceListItemCommand(WarehouseResourceListEditorViewModel parent) 
    { 
        this.parent = parent;
    }
}
