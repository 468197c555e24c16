using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning
{
    /// <summary>
    /// A resource specifing the details of a business.
    /// </summary>
    public class BusinessTuningResource : TuningResourceBase
    {
        /// <summary>
        /// Each tuning type below differs only in the type id it places in its default key.
        /// </summary>
        public BusinessTuningResource(IResourceKey key)
            : base(key)
        {
        }

        public BusinessTuningResource()
            : this(new ResourceKey(Type))
        {
        }

        public static uint Type = 0x75D807F3u;
    }


    /// <summary>
    /// A resource specifing the details of a achievement category.
    /// </summary>
    public class AchievementCategoryTuningResource : TuningResourceBase
    {
        public AchievementCategoryTuningResource(IResourceKey key)
            : base(key)
        {
        }

        public AchievementCategoryTuningResource()
            : this(new ResourceKey(Type))
        {
        }

        public static uint Type = 0x2451C101;
    }

    /// <summary>
    /// A resource specifing the details of a achievement collection.
    /// </summary>
    public class AchievementCollectionTuningResource : TuningResourceBase
    {
        public AchievementCollectionTuningResource(IResourceKey key)
            : base(key)
        {
        }

        public AchievementCollectionTuningResource()
            : this(new ResourceKey(Type))
        {
        }

        public static uint Type = 0x04D2B465;
    }

    /// <summary>
    /// A resource specifing the details of a achievement rewards.
    /// </summary>
    public class AchievementRewardTuningResource : TuningResourceBase
    {
        public AchievementRewardTuningResource(IResourceKey key)
            : base(key)
        {
        }

        public AchievementRewardTuningResource()
            : this(new ResourceKey(Type))
        {
        }

        public static uint Type = 0x2F334E48;
    }

    /// <summary>
    ///  A resource specifing the details of a achievement.
    /// </summary>
    public class AchievementTuningResource : TuningResourceBase
    {
        public AchievementTuningResource(IResourceKey key)
            : base(key)
        {
        }

        public AchievementTuningResource()
            : this(new ResourceKey(Type))
        {
        }

        public static uint Type = 0x78559E9E;
    }


    /// <summary>
    ///  A resource specifing the details of a action.
    /// </summary>
    public class ActionTuningResource : TuningResourceBase
    {
        public ActionTuningResource(IResourceKey key)
            : base(key)
        {
        }

        public ActionTuningResource()
            : this(new ResourceKey(Type))
        {
        }

        public static uint Type = 0x0C772E27;
    }
}
