/*
 * Declares one TuningResourceBase subclass per tuning kind, and the classes differ only in the
 * numeric id held in their static Type field. Every class offers two constructors: one hands a
 * caller-supplied IResourceKey to the base, and the parameterless one chains to it with a new
 * ResourceKey built from Type. Most ids are literal hex values. The Automation, BuildBuy,
 * Business_Rule and camera ids are instead computed by FNV.Hash32 from a name string.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.Tuning;

#region Tuning Resources

/// <summary>
/// Nothing in this class compares the passed key with Type; the key goes to the base as given.
/// </summary>
public class AccountRewardTuningResource : TuningResourceBase
{
    /// <summary>
    /// Type is a public static field, not const or readonly, so any assignment to it changes the
    /// key that later parameterless constructions of this class receive.
    /// </summary>
    public static uint Type = 0xBB0F19D8;
    public AccountRewardTuningResource(IResourceKey key)
        : base(key)
    {

    }

    /// <summary>
    /// Chains through the key constructor so both paths reach the base in one place; the key is
    /// built from the current value of Type at call time.
    /// </summary>
    public AccountRewardTuningResource()
        : this(new ResourceKey(Type))
    {

    }
}

/// <summary>
/// Same pattern as the class above; the literal id is the only thing that distinguishes this type.
/// </summary>
public class AchievementCategoryTuningResource : TuningResourceBase
{
    public static uint Type = 0x2451C101;
    public AchievementCategoryTuningResource(IResourceKey key) : base(key)
    {
    }
    public AchievementCategoryTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class AchievementCollectionTuningResource : TuningResourceBase
{
    public static uint Type = 0x04D2B465;
    public AchievementCollectionTuningResource(IResourceKey key) : base(key)
    {
    }
    public AchievementCollectionTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class AchievementRewardTuningResource : TuningResourceBase
{
    public static uint Type = 0x2F334E48;
    public AchievementRewardTuningResource(IResourceKey key) : base(key)
    {
    }
    public AchievementRewardTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class AchievementTuningResource : TuningResourceBase
{
    public static uint Type = 0x78559E9E;
    public AchievementTuningResource(IResourceKey key) : base(key)
    {
    }
    public AchievementTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class ActionTuningResource : TuningResourceBase
{
    public static uint Type = 0x0C772E27;
    public ActionTuningResource(IResourceKey key) : base(key)
    {
    }
    public ActionTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class AnimationTuningResource : TuningResourceBase
{
    public static uint Type = 0xEE17C6AD;
    public AnimationTuningResource(IResourceKey key) : base(key)
    {
    }
    public AnimationTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class AspirationCategoryTuningResource : TuningResourceBase
{
    public static uint Type = 0xE350DBD8;
    public AspirationCategoryTuningResource(IResourceKey key) : base(key)
    {
    }
    public AspirationCategoryTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class AspirationTrackTuningResource : TuningResourceBase
{
    public static uint Type = 0xC020FCAD;
    public AspirationTrackTuningResource(IResourceKey key) : base(key)
    {
    }
    public AspirationTrackTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class AspirationTuningResource : TuningResourceBase
{
    public static uint Type = 0x28B64675;
    public AspirationTuningResource(IResourceKey key) : base(key)
    {
    }
    public AspirationTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class AutomationTuning : TuningResourceBase
{
    /// <summary>
    /// The hash is evaluated once, when the class's static fields are initialized. Because it is
    /// not a constant, it cannot appear in case labels or attribute arguments, and the same holds
    /// for every Type field in this file.
    /// </summary>
    public static uint Type = FNV.Hash32("Automation");
    public AutomationTuning(IResourceKey key)
        : base(key)
    {

    }

    public AutomationTuning()
        : this(new ResourceKey(Type))
    {

    }
}

public class AwayActionTuningResource : TuningResourceBase
{
    public static uint Type = 0xAFADAC48;
    public AwayActionTuningResource(IResourceKey key) : base(key)
    {
    }
    public AwayActionTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class BalloonTuningResource : TuningResourceBase
{
    public static uint Type = 0xEC6A8FC6;
    public BalloonTuningResource(IResourceKey key) : base(key)
    {
    }
    public BalloonTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class BreedTuningResource : TuningResourceBase
{
    public static uint Type = 0x341D3F25;
    public BreedTuningResource(IResourceKey key) : base(key)
    {
    }
    public BreedTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class BroadcasterTuningResource : TuningResourceBase
{
    public static uint Type = 0xDEBAFB73;
    public BroadcasterTuningResource(IResourceKey key) : base(key)
    {
    }
    public BroadcasterTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class BucksPerkTuningResource : TuningResourceBase
{
    public static uint Type = 0xEC3DA10E;
    public BucksPerkTuningResource(IResourceKey key) : base(key)
    {
    }
    public BucksPerkTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class BuffTuningResource : TuningResourceBase
{
    public static uint Type = 0x6017E896;
    public BuffTuningResource(IResourceKey key) : base(key)
    {
    }
    public BuffTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class BuildBuyTuning : TuningResourceBase
{
    /// <summary>
    /// The id is whatever FNV.Hash32 returns for this string, so the string, not the class name,
    /// determines the default key type.
    /// </summary>
    public static uint Type = FNV.Hash32("BuildBuy");
    public BuildBuyTuning(IResourceKey key) : base(key)
    {
    }

    public BuildBuyTuning() : this(new ResourceKey(Type))
    {
    }
}

public class BusinessRuleTuning : TuningResourceBase
{
    /// <summary>
    /// The hashed input includes an underscore, which the class name BusinessRuleTuning does not,
    /// so renaming the class must leave the string as it is.
    /// </summary>
    public static uint Type = FNV.Hash32("Business_Rule");
    public BusinessRuleTuning(IResourceKey key) : base(key)
    {
    }

    public BusinessRuleTuning() : this(new ResourceKey(Type))
    {
    }
}

public class BusinessTuningResource : TuningResourceBase
{
    public static uint Type = 0x75D807F3;
    public BusinessTuningResource(IResourceKey key) : base(key)
    {
    }
    public BusinessTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class CallToActionTuningResource : TuningResourceBase
{
    public static uint Type = 0xF537B2E0;
    public CallToActionTuningResource(IResourceKey key) : base(key)
    {
    }
    public CallToActionTuningResource() : this(new ResourceKey(Type))
    {
    }
}

public class CameraTuning : TuningResourceBase
{
    /// <summary>
    /// The input here is the lowercase "camera", unlike the capitalized names hashed for the other
    /// computed ids.
    /// </summary>
    public static uint Type = FNV.Hash32("camera");
    public CameraTuning(IResourceKey key) : base(key)
    {
    }

    public CameraTuning() : this(new ResourceKey(Type))
    {
    }
}

public class CareerEventTuningResource : TuningResourceBase
{
    public static uint Type = 0x94420322;
    public CareerEventTuningResource(IResourceKey key) : base(key)
    {
    }
    public CareerEventTuningResource() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// Although it shares the Tuning suffix with the hash-based classes, this id is a literal value, so
/// FNV.Hash32 plays no part in it.
/// </summary>
public class CareerGigTuning : TuningResourceBase
{
    public static uint Type = 0xCCDB0EDD;
    public CareerGigTuning(IResourceKey key) : base(key)
    {
    }
    public CareerGigTuning() : this(new ResourceKey(Type))
    {
    }
}

/// <summary>
/// The literal ids in this file are all distinct from one another.
/// </summary>
public class CareerLevelTuningResource : TuningResourceBase
{
    public static uint Type = 0x2C70ADF8;
    public CareerLevelTuningResource(IResourceKey key) : base(key)
    {
    }
    /// <summary>
    /// Like every parameterless constructor here, this builds a fresh ResourceKey on each call, so
    /// instances do not share a key object.
    /// </summary>
    public CareerLevelTuningResource() : this(new ResourceKey(Type))
    {
    }
}
#endregion
