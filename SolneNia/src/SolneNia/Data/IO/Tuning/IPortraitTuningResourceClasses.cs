/*
 * Concrete tuning resource types, each a TuningResourceBase with a static Type id. The constructor
 * taking a key wraps an existing key. The parameterless constructor chains to it with a new
 * ResourceKey built from Type. Every Type here except TuningDescriptionResource's equals the id
 * registered for a name in TuningResourceBase's static table.
 */
namespace SolneNia.Data.IO.Tuning
{
    public class SimFilterTuningResource : TuningResourceBase
    {
        /// <summary>
        /// Type is a public, non-readonly static field. Changing it alters the key type of later
        /// parameterless constructions, but not the registry table in TuningResourceBase.
        /// </summary>
        public static uint Type = 0x6E0DDA9F;
        public SimFilterTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        /// <summary>
        /// Because this constructor chains through this(key), any setup added to the key
        /// constructor also runs for default construction.
        /// </summary>
        public SimFilterTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class SimTemplateTuningResource : TuningResourceBase
    {
        public static uint Type = 0x0CA4C78B;
        public SimTemplateTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SimTemplateTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class SituationGoalSetTuningResource : TuningResourceBase
    {
        public static uint Type = 0x9DF2F1F2;
        public SituationGoalSetTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SituationGoalSetTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class SituationGoalTuningResource : TuningResourceBase
    {
        public static uint Type = 0x598F28E7;
        public SituationGoalTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SituationGoalTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class SituationJobTuningResource : TuningResourceBase
    {
        public static uint Type = 0x9C07855F;
        public SituationJobTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SituationJobTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// Situation, situation_job, situation_goal and situation_goal_set each have their own
    /// registered id, so these four classes never share a key type.
    /// </summary>
    public class SituationTuningResource : TuningResourceBase
    {
        public static uint Type = 0xFBC3AEEB;
        public SituationTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SituationTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// This type is separate from SlotTypeTuningResource, whose slot_type id is registered on its
    /// own.
    /// </summary>
    public class SlotTypeSetTuningResource : TuningResourceBase
    {
        public static uint Type = 0x3F163505;
        public SlotTypeSetTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SlotTypeSetTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// PosePackInstance declares instance type snippet, and this Type equals the id registered
    /// under that name, so GetTypeId("snippet") returns this value.
    /// </summary>
    public class SnippetTuningResource : TuningResourceBase
    {
        public static uint Type = 0x7DF2169C;
        public SnippetTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SnippetTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class SocialGroupTuningResource : TuningResourceBase
    {
        public static uint Type = 0x2E47A104;
        public SocialGroupTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SocialGroupTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// The table registers this type with the extension scommodity. GetTypeId therefore accepts
    /// both static_commodity and scommodity and returns this Type, while the reverse table maps the
    /// id to scommodity.
    /// </summary>
    public class StaticCommodityTuningResource : TuningResourceBase
    {
        public static uint Type = 0x51077643;
        public StaticCommodityTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public StaticCommodityTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class StatisticTuningResource : TuningResourceBase
    {
        public static uint Type = 0x339BC5BD;
        public StatisticTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public StatisticTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// The table registers this type with the extension spaction, so GetTypeId("spaction") and
    /// GetTypeId("story_progression_action") both return this Type.
    /// </summary>
    public class StoryProgressionActionTuningResource : TuningResourceBase
    {
        public static uint Type = 0xBE04173A;
        public StoryProgressionActionTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public StoryProgressionActionTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// This Type matches the id registered under the name strategy, so GetTypeId("strategy")
    /// returns it.
    /// </summary>
    public class StrategySetTuningResource : TuningResourceBase
    {
        public static uint Type = 0x6224C9D6;
        public StrategySetTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public StrategySetTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class SubrootTuningResource : TuningResourceBase
    {
        public static uint Type = 0xB7FF8F95;
        public SubrootTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public SubrootTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class TagSetTuningResource : TuningResourceBase
    {
        public static uint Type = 0x49395302;
        public TagSetTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TagSetTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class TemplateChooserTuningResource : TuningResourceBase
    {
        public static uint Type = 0x48C2D5ED;
        public TemplateChooserTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TemplateChooserTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class TestBasedScoreTuningResource : TuningResourceBase
    {
        public static uint Type = 0x4F739CEE;
        public TestBasedScoreTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TestBasedScoreTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class TopicTuningResource : TuningResourceBase
    {
        public static uint Type = 0x738E6C56;
        public TopicTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TopicTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    public class TraitTuningResource : TuningResourceBase
    {
        public static uint Type = 0xCB5FDDC7;
        public TraitTuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TraitTuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// This Type is not in TuningResourceBase's name table, so GetTypeId never returns it for any
    /// name.
    /// </summary>
    public class TuningDescriptionResource : TuningResourceBase
    {
        public static uint Type = 0x962C5034;
        public TuningDescriptionResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TuningDescriptionResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
    /// <summary>
    /// This Type is the id registered under both tuning and tun. GetTypeId also returns it for any
    /// name it does not recognize, for example GetTypeId("foo").
    /// </summary>
    public class TuningResource : TuningResourceBase
    {
        public static uint Type = 0x03B33DDF;
        public TuningResource(SolneNia.Data.IO.Core.IResourceKey key) : base(key)
        {
        }
        public TuningResource() : this(new SolneNia.Data.IO.Core.ResourceKey(Type))
        {
        }
    }
}
