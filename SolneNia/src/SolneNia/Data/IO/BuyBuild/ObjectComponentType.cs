/*
 * Gives each kind of object component a fixed 32-bit code. The codes are neither sequential nor
 * ordered, so a member is matched only by its exact value. A number read from data that matches no
 * member still casts to this enum, but it has no name.
 */
namespace SolneNia.Data.IO.BuyBuild
{
	/// <summary>
	/// The uint backing is required because several codes exceed int.MaxValue 2147483647;
	/// Animation, for example, is 3994535597.
	/// </summary>
	public enum ObjectComponentType : uint
	{
		Animation = 3994535597,
		Audio = 1069811801,
		Effects = 1942696649,
		Footprint = 3355914538,
		Gameplay = 89505537,
		LiveDrag = 2125782609,
		Position = 1578750580,
		Render = 573464449,
		Routing = 2561111181,
		Sim = 577793786,
		AffordanceTuning = 3037080153,
		Autonomy = 2749160683,
		Buffs = 3684901969,
		Canvas = 3161175657,
		Carryable = 3918571698,
		Channel = 3608318058,
		CensorGrid = 3008257951,
		CollectableComponent = 3450359270,
		ConsumableComponent = 874909581,
		Crafting = 1695302559,
		CraftingStationComponent = 881373362,
		EnvironmentScoreComponent = 4142918019,
		FlowingPuddle = 4267516955,
		Game = 702482391,
		Gardening = 4293191530,
		Idle = 1874288895,
		Inventory = 203281819,
		InventoryItem = 2956211518,
		Lighting = 3664531709,
		LineOfSight = 1819788019,
		LiveDragTarget = 2047768610,
		Mannequin = 2063536503,
		Name = 797654004,
		ObjectAge = 3749588037,
		ObjectRelationship = 3921689606,
		ObjectTeleportation = 681281204,
		Ownable = 2990175755,
		Proximity = 1790102840,
		Slot = 787604481,
		Spawner = 156217311,
		State = 1382476432,
		Statistic = 865846717,
		StoredSimInfo = 2811615029,
		TimeOfDay = 3729505769,
		Tooltip = 3427301418,
		Topic = 1938713686,
		Video = 2982943478,
		Welcome = 2421980327,
		FishingLocation = 1850654404,
		WaitingLine = 2168885976,
		Display = 3053340637,
		Retail = 3539087912,
		Example = 2551955421,
	}
}
