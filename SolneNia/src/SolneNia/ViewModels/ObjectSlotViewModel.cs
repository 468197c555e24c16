using SolneNia.Data.IO.BuyBuild.Slots;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// A slot of an object's rig, as the bone and rig view models show it.
    /// </summary>
    public class ObjectSlotViewModel : ViewModelBase
    {
        public ObjectSlotViewModel(ObjectRigViewModel rig, Slot slot)
        {
            Rig = rig;
            Slot = slot;
        }

        public ObjectRigViewModel Rig { get; }

        public Slot Slot { get; }
    }
}
